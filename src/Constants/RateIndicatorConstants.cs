/*
 * Two-letter rate indicator codes for price tiers, flat-rate packaging and express pieces; several
 * names share one code, so a code alone does not show which constant produced it.
 */
namespace ManifestBuilder.Constants
{
    public static class RateIndicatorConstants
    {
        public const string FiveDigitPrice = "DF";

        public const string ThreeDigitPrice = "DE";

        public const string SinglePiece = "SP";

        /// <summary>
        /// Same value as SinglePiece, so a switch over these constants cannot use both as separate
        /// cases.
        /// </summary>
        public const string MachinableDduSinglePiece = "SP";

        /// <summary>
        /// Shares "DE" with ThreeDigitPrice.
        /// </summary>
        public const string MachinableScfSinglePiece = "DE";

        public const string FlatRateEnvelope = "FE";

        public const string LegalFlatRateEnvelope = "FA";

        public const string PaddedFlatRateEnvelope = "FP";

        public const string SmallFlatRateBox = "FS";

        public const string MediumFlatRateBox = "FB";

        public const string LargeFlatRateBox = "PL";

        public const string APOLargeFlatRateBox = "PM";

        public const string PriorityMailRegionalBoxA = "C6";

        public const string PriorityMailRegionalBoxB = "C7";

        public const string BBNonPreSorted = "NP";

        public const string BBPreSorted = "PR";

        public const string SoftPackBag = "CP";

        public const string DimensionalRectangular = "DR";

        /// <summary>
        /// Express single-piece flat, letter and general pieces all use "PA".
        /// </summary>
        public const string PriorityMailExpressSinglePieceFlat = "PA";

        public const string PriorityMailExpressSinglePieceLetter = "PA";

        public const string PriorityMailExpressFlatRateEnvelope = "E4";

        public const string PriorityMailExpressLegalFlatRateEnvelope = "E6";

        /// <summary>
        /// Same "FP" code as the non-express padded envelope.
        /// </summary>
        public const string PriorityMailExpressPaddedFlatRateEnvelope = "FP";

        public const string PriorityMailExpressSinglePiece = "PA";
    }
}
