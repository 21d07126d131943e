/*
 * Holds 1728 cubic inches per cubic foot (12 × 12 × 12) and a divisor for dimensional weight.
 */
namespace ManifestBuilder.Constants
{
    public static class DimensionalWeightConstants
    {
        public const decimal OneCubicFootAsInches = 1728m;

        public const decimal DimensionalWeightDivisor = 166;
    }
}
