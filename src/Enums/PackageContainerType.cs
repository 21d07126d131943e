/*
 * Package shapes and flat-rate packaging; Default is the zero value an unset field takes, and most
 * names match RateIndicatorConstants.
 */
namespace ManifestBuilder.Enums
{
    public enum PackageContainerType
    {
        Default,
        FlatRateEnvelope,
        LegalFlatRateEnvelope,
        PaddedFlatRateEnvelope,
        SmallFlatRateBox,
        MediumFlatRateBox,
        LargeFlatRateBox,
        APOLargeFlatRateBox,
        PriorityMailRegionalBoxA,
        PriorityMailRegionalBoxB,
        SoftPack,
        Flat,
        Letter
    }
}
