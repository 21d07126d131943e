/*
 * Turns a UspsEvsRecord into three kinds of |-delimited text lines: an H1 header, a C1 container
 * line and a D1 detail line. Each static builder reads only the properties with its own prefix,
 * writes them in a fixed order and ends the line with CRLF. One record instance can therefore feed
 * all three builders, and the caller decides how often and in what order each line is emitted. The
 * H1 and D1 lines end with an extra | before CRLF and the C1 line does not, so the relation
 * between field count and delimiter count differs between line kinds.
 */
using ManifestBuilder.Models;
using System.Linq;
using System.Text;

namespace ManifestBuilder
{
    /// <summary>
    /// Holds no state and has only static members; EvsInternationalRecordBuilder derives from it to
    /// add the D3 and D4 line builders.
    /// </summary>
    internal class EvsRecordBuilder
    {
        /// <summary>
        /// Builds the D1 line from 86 properties, D1DetailRecordID through
        /// D1LogisticMailingFacilityCRID, followed by a trailing | and CRLF. Nulls become empty
        /// fields through string concatenation, so the line always has 86 delimiters, whichever
        /// values are set.
        /// </summary>
        public static string BuildRecordString(UspsEvsRecord record)
        {
            // No escaping is done, so values must not contain | or CR/LF, or the line would gain
            // fields or break in two.
            var delimiter = "|";
            var sb = new StringBuilder();

            // Only the first field is written without a leading delimiter; each following Append
            // puts | before its value, giving exactly one separator between each pair of fields.
            sb.Append(record.D1DetailRecordID);
            sb.Append(delimiter + record.D1TrackingNumber);
            sb.Append(delimiter + record.D1ClassOfMail);
            sb.Append(delimiter + record.D1ServiceTypeCode);
            sb.Append(delimiter + record.D1BarcodeConstructCode);
            sb.Append(delimiter + record.D1DestinationZIPCode);
            sb.Append(delimiter + record.D1DestinationZIPPlus4);
            sb.Append(delimiter + record.D1DestinationFacilityType);
            sb.Append(delimiter + record.D1DestinationCountryCode);
            sb.Append(delimiter + record.D1ForeignPostalCode);
            sb.Append(delimiter + record.D1CarrierRoute);
            sb.Append(delimiter + record.D1LogisticsManagerMailerID);
            sb.Append(delimiter + record.D1MailOwnerMailerID);
            sb.Append(delimiter + record.D1ContainerID1);
            sb.Append(delimiter + record.D1ContainerType1);
            sb.Append(delimiter + record.D1ContainerID2);
            sb.Append(delimiter + record.D1ContainerType2);
            sb.Append(delimiter + record.D1ContainerID3);
            sb.Append(delimiter + record.D1ContainerType3);
            sb.Append(delimiter + record.D1CRID);
            sb.Append(delimiter + record.D1CustomerReferenceNumber1);
            sb.Append(delimiter + record.D1FASTReservationNumber);
            sb.Append(delimiter + record.D1FASTScheduledInductionDate);
            sb.Append(delimiter + record.D1FASTScheduledInductionTime);
            sb.Append(delimiter + record.D1PaymentAccountNumber);
            sb.Append(delimiter + record.D1MethodOfPayment);
            sb.Append(delimiter + record.D1PostOfficeOfAccountZIPCode);
            sb.Append(delimiter + record.D1MeterSerialNumber);
            sb.Append(delimiter + record.D1ChargebackCode);
            sb.Append(delimiter + record.D1Postage);
            sb.Append(delimiter + record.D1PostageType);
            sb.Append(delimiter + record.D1CustomizedShippingServicesContractsNumber);
            sb.Append(delimiter + record.D1CustomizedShippingServicesContractsProductID);
            sb.Append(delimiter + record.D1UnitofMeasureCode);
            // Weight and dimension values are appended as their ToString output, so any padding or
            // unit format must be applied when the record is filled.
            sb.Append(delimiter + record.D1Weight);
            sb.Append(delimiter + record.D1ProcessingCategory);
            sb.Append(delimiter + record.D1RateIndicator);
            sb.Append(delimiter + record.D1DestinationRateIndicator);
            sb.Append(delimiter + record.D1DomesticZone);
            sb.Append(delimiter + record.D1Length);
            sb.Append(delimiter + record.D1Width);
            sb.Append(delimiter + record.D1Height);
            sb.Append(delimiter + record.D1DimensionalWeight);
            sb.Append(delimiter + record.D1ExtraServiceCode1stService);
            sb.Append(delimiter + record.D1ExtraServiceFee1stService);
            sb.Append(delimiter + record.D1ExtraServiceCode2ndService);
            sb.Append(delimiter + record.D1ExtraServiceFee2ndService);
            sb.Append(delimiter + record.D1ExtraServiceCode3rdService);
            sb.Append(delimiter + record.D1ExtraServiceFee3rdService);
            sb.Append(delimiter + record.D1ExtraServiceCode4thService);
            sb.Append(delimiter + record.D1ExtraServiceFee4thService);
            sb.Append(delimiter + record.D1ExtraServiceCode5thService);
            sb.Append(delimiter + record.D1ExtraServiceFee5thService);
            sb.Append(delimiter + record.D1ValueofArticle);
            sb.Append(delimiter + record.D1CODAmountDueSender);
            sb.Append(delimiter + record.D1HandlingCharge);
            sb.Append(delimiter + record.D1SurchargeType);
            sb.Append(delimiter + record.D1SurchargeAmount);
            sb.Append(delimiter + record.D1DiscountType);
            sb.Append(delimiter + record.D1DiscountAmount);
            sb.Append(delimiter + record.D1NonIncidentalEnclosureRateIndicator);
            sb.Append(delimiter + record.D1NonIncidentalEnclosureClass);
            sb.Append(delimiter + record.D1NonIncidentalEnclosurePostage);
            sb.Append(delimiter + record.D1NonIncidentalEnclosureWeight);
            sb.Append(delimiter + record.D1NonIncidentalEnclosureProcessingCategory);
            sb.Append(delimiter + record.D1PostalRoutingBarcode);
            sb.Append(delimiter + record.D1OpenandDistributeContentsIndicator);
            sb.Append(delimiter + record.D1POBoxIndicator);
            sb.Append(delimiter + record.D1WaiverofSignatureOrCarrierReleaseOrMerchantOverrideOrCustomerDeliveryPreference);
            sb.Append(delimiter + record.D1DeliveryOptionIndicator);
            sb.Append(delimiter + record.D1DestinationDeliveryPoint);
            sb.Append(delimiter + record.D1RemovalIndicator);
            sb.Append(delimiter + record.D1TrackingIndicator);
            sb.Append(delimiter + record.D1OriginalLabelTrackingNumberBarcodeConstructCode);
            sb.Append(delimiter + record.D1OriginalTrackingNumber);
            sb.Append(delimiter + record.D1CustomerReferenceNumber2);
            sb.Append(delimiter + record.D1RecipientNameDestination);
            sb.Append(delimiter + record.D1DeliveryAddress);
            sb.Append(delimiter + record.D1AncillaryServiceEndorsement);
            sb.Append(delimiter + record.D1AddressServiceParticipantCod);
            sb.Append(delimiter + record.D1KeyLine);
            sb.Append(delimiter + record.D1ReturnAddress);
            sb.Append(delimiter + record.D1ReturnAddressCity);
            sb.Append(delimiter + record.D1ReturnAddressState);
            sb.Append(delimiter + record.D1ReturnAddressZIPCode);
            sb.Append(delimiter + record.D1LogisticMailingFacilityCRID);
            // This trailing delimiter leaves an empty last field after
            // D1LogisticMailingFacilityCRID; dropping it would change the line's field count. The
            // C1 builder, by contrast, ends directly after its last value.
            sb.Append(delimiter);

            sb.Append("\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// Builds a five-field C1 line: record ID, container ID, container type, electronic file
        /// number and destination ZIP, joined by | without a trailing delimiter. Only the C1
        /// properties are read, so the D1 and H1 values in the same record do not affect this line.
        /// </summary>
        public static string BuildContainerString(UspsEvsRecord record)
        {
            var delimiter = "|";
            var sb = new StringBuilder();

            sb.Append(record.C1ContainerRecordID);
            sb.Append(delimiter + record.C1ContainerID);
            sb.Append(delimiter + record.C1ContainerType);
            sb.Append(delimiter + record.C1ElectronicFileNumber);
            sb.Append(delimiter + record.C1DestinationZIPCode);
            // CRLF follows the last value directly here, with no closing | as in the header and
            // detail lines.
            sb.Append("\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the H1 line from 18 properties, H1HeaderRecordID through H1MailerID, plus a
        /// trailing | and CRLF. H1FileRecordCount is copied from the record at call time, so the
        /// record must hold its final value before the header is built.
        /// </summary>
        public static string BuildHeaderString(UspsEvsRecord record)
        {
            var delimiter = "|";
            var sb = new StringBuilder();

            sb.Append(record.H1HeaderRecordID);
            sb.Append(delimiter + record.H1ElectronicFileNumber);
            sb.Append(delimiter + record.H1ElectronicFileType);
            sb.Append(delimiter + record.H1DateOfMailing);
            sb.Append(delimiter + record.H1TimeOfMailing);
            sb.Append(delimiter + record.H1EntryFacilityType);
            sb.Append(delimiter + record.H1EntryFacilityZIPCode);
            sb.Append(delimiter + record.H1EntryFacilityZIPPlus4Code);
            sb.Append(delimiter + record.H1DirectEntryOriginCountryCode);
            sb.Append(delimiter + record.H1ShipmentFeeCode);
            sb.Append(delimiter + record.H1ExtraFeeForShipment);
            sb.Append(delimiter + record.H1ContainerizationIndicator);
            sb.Append(delimiter + record.H1UspsElectronicFileVersionNumber);
            sb.Append(delimiter + record.H1TransactionID);
            sb.Append(delimiter + record.H1SoftwareVendorCode);
            sb.Append(delimiter + record.H1SoftwareVendorProductVersionNumber);
            sb.Append(delimiter + record.H1FileRecordCount);
            sb.Append(delimiter + record.H1MailerID);
            // As in the D1 line, this closing delimiter leaves an empty field after H1MailerID.
            sb.Append(delimiter);

            sb.Append("\r\n");
            return sb.ToString();
        }
    }
}
