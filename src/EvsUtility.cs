/*
 * Holds stateless helpers for the manifest: electronic file numbers with a check digit, zero
 * strings, fixed-width number formats, and a dimensional-weight test that compares package size
 * with weight.
 */
using ManifestBuilder.Constants;
using ManifestBuilder.Models;
using System;
using System.Linq;
using System.Text;

namespace ManifestBuilder
{
    public static class EvsUtility
    {
        /// <summary>
        /// Returns an empty string for a length of zero or less.
        /// </summary>
        public static string GenerateStringOfZeroes(int length)
        {
            var resultBuilder = new StringBuilder();

            for (int i = 0; i < length; i++)
            {
                resultBuilder.Append("0");
            }

            return resultBuilder.ToString();
        }

        public static string GetH1ElectronicFileNumber(string mailerid, int serialNumber)
        {
            var yearCode = "750";
            var shipperFileIndicatorCode = "93";
            var paddedSerialNumber = String.Empty;

            // A six-character mailer ID gets a 10-digit serial, and a nine-character one a 7-digit
            // serial with code 92, so both give 21 digits plus a check digit. Any other length
            // leaves the serial out.
            if (mailerid.Length == 6)
            {
                paddedSerialNumber = serialNumber.ToString().PadLeft(10, '0').Substring(0,10);
            }
            else if (mailerid.Length == 9)
            {
                // Substring keeps the leading seven digits, so serial 12345678 becomes 1234567.
                paddedSerialNumber = serialNumber.ToString().PadLeft(7, '0').Substring(0, 7);
                shipperFileIndicatorCode = "92";
            }

            return $"{shipperFileIndicatorCode}{yearCode}{mailerid}{paddedSerialNumber}{GetCheckDigit(shipperFileIndicatorCode + yearCode + mailerid + paddedSerialNumber)}";
        }

        public static string FormatDecimalToStringWithPaddedZeros(decimal decimalToFormat, string desiredFormat)
        {
            // The decimal separator comes from the current culture, and only a "." is removed.
            return decimalToFormat.ToString(desiredFormat).Replace(".", String.Empty);
        }

        public static decimal CalculateDimensionalWeightInPounds(decimal totalDimensions)
        {
            return Math.Ceiling(totalDimensions / DimensionalWeightConstants.DimensionalWeightDivisor);
        }

        public static string FormatExtraServiceFee(decimal fee)
        {
            var format = "0000.00";
            var value = fee.ToString(format).Replace(".", String.Empty);

            // Fees from 0 to 9999.99 give six digits, as 12.5 gives 001250; larger or negative
            // fees give seven characters and fall back to 000000.
            return value.Length == 6 ? value : "000000";
        }

        public static bool ShouldUseDimensionalRectangularRateIndicator(decimal totalDimensions, decimal packageWeightInPounds, decimal divisor = DimensionalWeightConstants.OneCubicFootAsInches)
        {
            var dimensionalWeightInPounds = CalculateDimensionalWeightInPounds(totalDimensions);
            // The divisor argument only limits the size; the weight itself always uses
            // DimensionalWeightDivisor.
            return dimensionalWeightInPounds > packageWeightInPounds && totalDimensions > divisor;
        }

        private static string GetCheckDigit(string EFN)
        {
            var EFNRevList = EFN.Reverse().ToList();

            int evenTotal = 0;
            int oddTotal = 0;
            
            for(int i = 0; i < EFNRevList.Count; i ++)
            {
                if(i % 2 == 0)
                {
                    evenTotal = evenTotal + int.Parse(EFNRevList[i].ToString());
                }
                else
                {
                    oddTotal= oddTotal + int.Parse(EFNRevList[i].ToString());
                }
            }

            evenTotal = evenTotal * 3;
            // Digits are weighted from the right: 3 at even indexes and 1 at odd ones. For 123
            // this gives 3·(3+1)+2=14, so the check digit is 10-4=6; a sum ending in 0 gives 10,
            // which becomes 0. A non-digit character makes int.Parse throw.
            var checkDigitString = (10 - ((evenTotal + oddTotal) % 10)).ToString();

            if(checkDigitString == "10")
            {
                checkDigitString = "0";
            }

            return checkDigitString;
        }
    }
}
