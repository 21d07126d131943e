/*
 * Pins the EvsUtility formatting rules with fixed inputs: the file number layout, the six-digit
 * fee limits and when the dimensional rectangular indicator applies.
 */
using Xunit;

namespace ManifestBuilder.Tests
{
    public class EvsUtilityTests
    {
        [Fact]
        public void ElectronicFileNumberHasIndicatorLengthAndCheckDigit()
        {
            // A 6-character mailer ID: indicator 93, a 10-digit serial.
            Assert.Equal("9375012345600000000016", EvsUtility.GetH1ElectronicFileNumber("123456", 1));
            // A 9-character mailer ID: indicator 92, a 7-digit serial.
            Assert.Equal("9275012345678900000017", EvsUtility.GetH1ElectronicFileNumber("123456789", 1));
        }

        [Fact]
        public void ExtraServiceFeeIsSixDigitsOrZeroes()
        {
            Assert.Equal("000350", EvsUtility.FormatExtraServiceFee(3.5m));
            Assert.Equal("999999", EvsUtility.FormatExtraServiceFee(9999.99m));
            // Fees that don't fit six digits of cents, and negative fees, come out as all zeroes
            // rather than truncated.
            Assert.Equal("000000", EvsUtility.FormatExtraServiceFee(10000m));
            Assert.Equal("000000", EvsUtility.FormatExtraServiceFee(-3.5m));
        }

        [Fact]
        public void DimensionalRectangularNeedsBothConditions()
        {
            // 1800 cubic inches give 11 lb of dimensional weight.
            Assert.True(EvsUtility.ShouldUseDimensionalRectangularRateIndicator(1800m, 5m));
            // A dimensional weight equal to the actual weight does not qualify; it must be higher.
            Assert.False(EvsUtility.ShouldUseDimensionalRectangularRateIndicator(1800m, 11m));
            // Exactly one cubic foot does not qualify, even at 1 lb.
            Assert.False(EvsUtility.ShouldUseDimensionalRectangularRateIndicator(1728m, 1m));
        }
    }
}
