/*
 * Bag or pallet, with no USPS or non-USPS split.
 */
namespace ManifestBuilder.Enums
{
    public enum ContainerType
    {
        Bag,

        Pallet
    }
}
