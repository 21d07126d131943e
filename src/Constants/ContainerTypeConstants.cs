/*
 * Two-letter container codes, split by whether the pallet or bag is USPS-supplied or not.
 */
namespace ManifestBuilder.Constants
{
    public static class ContainerTypeConstants
    {
        public const string UspsPallet = "OP";

        public const string UspsBag = "OT";

        public const string NonUspsPallet = "PT";

        public const string NonUspsBag = "SK";
    }
}
