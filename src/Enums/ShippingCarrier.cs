/*
 * Three carriers, with Usps as the zero value an unset field takes.
 */
namespace ManifestBuilder.Enums
{
    public enum ShippingCarrier
    {
        Usps,
        Ups,
        FedEx
    }
}
