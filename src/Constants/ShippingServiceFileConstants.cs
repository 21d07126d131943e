/*
 * Codes for one shipping-service file; three unrelated fields each use the same value "1".
 */
namespace ManifestBuilder.Constants
{
    public static class ShippingServiceFileConstants
    {
        // PostageAndTrackingFile record type 
        public const string PostageAndTrackingFile = "1";

        // DimensionsUOM
        public const string Lbs = "1";

        // BarcodeType
        public const string Gs1128Barcode = "1";
    }
}
