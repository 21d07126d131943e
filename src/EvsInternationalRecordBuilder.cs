/*
 * Turns a UspsInternationalEvsRecord into two text lines: a D3 line with the package's sender,
 * recipient, importer, customs and redirect fields, and a D4 line with one customs item. Each
 * static method reads only the properties with its own prefix, joins them with | in a fixed order
 * and ends the line with CRLF. As a subclass of EvsRecordBuilder, this class also exposes the base
 * D1, C1 and H1 builders.
 */
using System.Linq;
using System.Text;
using ManifestBuilder.Models;

namespace ManifestBuilder
{
    class EvsInternationalRecordBuilder : EvsRecordBuilder
    {
        /// <summary>
        /// Writes 56 fields, D3DetailRecordID through D3InsuredAmount, as 55 |-separated values
        /// with no trailing delimiter. A null property becomes an empty field, because string
        /// concatenation treats null as empty, so the field count stays fixed.
        /// </summary>
        public static string BuildD3RecordString(UspsInternationalEvsRecord record)
        {
            // Values go in unescaped, so a value holding | or a line break would shift the later
            // fields or split the line.
            var delimiter = "|";
            var sb = new StringBuilder();

            // Only the first field has no leading delimiter; every later Append puts | before its
            // value, so the line has no separator at either end.
            sb.Append(record.D3DetailRecordID);
            sb.Append(delimiter + record.D3TrackingNumber);
            sb.Append(delimiter + record.D3CustomsLabelBarcodeNumber);
            sb.Append(delimiter + record.D3SenderLastName);
            sb.Append(delimiter + record.D3SenderFirstName);
            sb.Append(delimiter + record.D3SenderMiddleInitial);
            sb.Append(delimiter + record.D3SenderBusinessName);
            sb.Append(delimiter + record.D3SenderAddress);
            sb.Append(delimiter + record.D3SenderCity);
            sb.Append(delimiter + record.D3SenderState);
            sb.Append(delimiter + record.D3SenderZIPCode);
            sb.Append(delimiter + record.D3SenderZIPPlus4);
            sb.Append(delimiter + record.D3SenderDeliveryPointCode);
            sb.Append(delimiter + record.D3SenderPhone);
            sb.Append(delimiter + record.D3SenderCountryCode);
            sb.Append(delimiter + record.D3RecipientLastName);
            sb.Append(delimiter + record.D3RecipientFirstName);
            sb.Append(delimiter + record.D3RecipientMiddleInitial);
            sb.Append(delimiter + record.D3RecipientBusinessName);
            sb.Append(delimiter + record.D3RecipientDeliveryAddress);
            sb.Append(delimiter + record.D3RecipientCityName);
            sb.Append(delimiter + record.D3InternationalProvinceName);
            sb.Append(delimiter + record.D3DeliveryPostalCode);
            sb.Append(delimiter + record.D3DeliveryCountryCode);
            sb.Append(delimiter + record.D3ImportersReferenceType);
            sb.Append(delimiter + record.D3ImportersReference);
            sb.Append(delimiter + record.D3ImportersTelephoneNumber);
            sb.Append(delimiter + record.D3ImportersFaxNumber);
            sb.Append(delimiter + record.D3ImportersEmailAddress);
            // Numbers are written with their own ToString, so any padding or implied decimals must
            // already be in the property.
            sb.Append(delimiter + record.D3PostagePaid);
            sb.Append(delimiter + record.D3NetWeightPounds);
            sb.Append(delimiter + record.D3NetWeightOunces);
            sb.Append(delimiter + record.D3TotalPackageValue);
            sb.Append(delimiter + record.D3DeliveryType);
            sb.Append(delimiter + record.D3DescriptionOfPackage);
            sb.Append(delimiter + record.D3ContentComments);
            sb.Append(delimiter + record.D3PackageRestrictions);
            sb.Append(delimiter + record.D3PackageRestrictionComments);
            sb.Append(delimiter + record.D3LicenseNumber);
            sb.Append(delimiter + record.D3CertificateNumber);
            sb.Append(delimiter + record.D3InvoiceNumber);
            sb.Append(delimiter + record.D3SendersInstructionsInCaseOfNonDelivery);
            sb.Append(delimiter + record.D3SdrValue);
            sb.Append(delimiter + record.D3Eel);
            sb.Append(delimiter + record.D3Pfc);
            sb.Append(delimiter + record.D3RedirectName);
            sb.Append(delimiter + record.D3RedirectEmailAddress);
            sb.Append(delimiter + record.D3RedirectSmsNumber);
            sb.Append(delimiter + record.D3RedirectAddress);
            sb.Append(delimiter + record.D3RedirectCity);
            sb.Append(delimiter + record.D3RedirectState);
            sb.Append(delimiter + record.D3RedirectZIPCode);
            sb.Append(delimiter + record.D3RedirectZIPPlus4);
            sb.Append(delimiter + record.D3SenderCustomsReferenceNumber);
            sb.Append(delimiter + record.D3InsuredNumber);
            sb.Append(delimiter + record.D3InsuredAmount);

            // The CRLF ending lets callers join the returned lines straight into a file.
            sb.Append("\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// Writes the 10 D4 fields, D4DetailRecordID through D4CountryOfOriginOfGoods, as one
        /// |-separated CRLF line with no trailing delimiter. The record carries a single set of D4
        /// properties, so each call yields one item line.
        /// </summary>
        public static string BuildD4RecordString(UspsInternationalEvsRecord record)
        {
            var delimiter = "|";
            var sb = new StringBuilder();

            sb.Append(record.D4DetailRecordID);
            sb.Append(delimiter + record.D4TrackingNumber);
            sb.Append(delimiter + record.D4CustomsItemDetailNumber);
            sb.Append(delimiter + record.D4CustomsCategoryArticle);
            sb.Append(delimiter + record.D4CustomsDescription);
            sb.Append(delimiter + record.D4Quantity);
            sb.Append(delimiter + record.D4Value);
            sb.Append(delimiter + record.D4Pounds);
            sb.Append(delimiter + record.D4Ounces);
            sb.Append(delimiter + record.D4CountryOfOriginOfGoods);

            sb.Append("\r\n");
            return sb.ToString();
        }
    }
}
