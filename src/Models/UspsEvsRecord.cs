/*
 * EvsFileProcessor uses this one record type for the D1, C1 and H1 lines: it fills the D1 fields
 * once per package, the C1 fields once per container and the H1 fields once, each in its own
 * instance. Properties left null print as empty columns. The columns the tests assert line up with
 * declaration order. In the D1 line, the tracking number is column 1, postage column 29, rate
 * indicator column 36 and routing barcode column 65. In the H1 line, the record count is column 16
 * and the mailer ID column 17.
 */
namespace ManifestBuilder.Models
{
    public class UspsEvsRecord
    {
        /// <summary>
        /// Holds the D1 package detail, C1 container and H1 header fields that EvsRecordBuilder
        /// writes; every value is kept as a string, so any padding or numeric formatting must be
        /// done before assignment.
        /// </summary>
        public string D1DetailRecordID { get; set; }

        public string D1TrackingNumber { get; set; }

        /// <summary>
        /// A two-letter class chosen from the service type, such as GA or PM.
        /// </summary>
        public string D1ClassOfMail { get; set; }

        public string D1ServiceTypeCode { get; set; }

        public string D1BarcodeConstructCode { get; set; }

        public string D1DestinationZIPCode { get; set; }

        public string D1DestinationZIPPlus4 { get; set; }

        public string D1DestinationFacilityType { get; set; }

        /// <summary>
        /// Set only for international packages, copied from the first customs record's D3 delivery
        /// country code.
        /// </summary>
        public string D1DestinationCountryCode { get; set; }

        public string D1ForeignPostalCode { get; set; }

        public string D1CarrierRoute { get; set; }

        public string D1LogisticsManagerMailerID { get; set; }

        public string D1MailOwnerMailerID { get; set; }

        /// <summary>
        /// The only container slot that is filled; slots 2 and 3 stay empty.
        /// </summary>
        public string D1ContainerID1 { get; set; }

        public string D1ContainerType1 { get; set; }

        public string D1ContainerID2 { get; set; }

        public string D1ContainerType2 { get; set; }

        public string D1ContainerID3 { get; set; }

        public string D1ContainerType3 { get; set; }

        public string D1CRID { get; set; }

        public string D1CustomerReferenceNumber1 { get; set; }

        public string D1FASTReservationNumber { get; set; }

        public string D1FASTScheduledInductionDate { get; set; }

        public string D1FASTScheduledInductionTime { get; set; }

        /// <summary>
        /// Filled from the site's EvsId, the same for every package.
        /// </summary>
        public string D1PaymentAccountNumber { get; set; }

        public string D1MethodOfPayment { get; set; }

        public string D1PostOfficeOfAccountZIPCode { get; set; }

        public string D1MeterSerialNumber { get; set; }

        public string D1ChargebackCode { get; set; }

        /// <summary>
        /// Digits without a decimal point: 8.45 is written as 0000845.
        /// </summary>
        public string D1Postage { get; set; }

        public string D1PostageType { get; set; }

        public string D1CustomizedShippingServicesContractsNumber { get; set; }

        public string D1CustomizedShippingServicesContractsProductID { get; set; }

        public string D1UnitofMeasureCode { get; set; }

        /// <summary>
        /// Four implied decimals: 2.5 becomes 000025000.
        /// </summary>
        public string D1Weight { get; set; }

        public string D1ProcessingCategory { get; set; }

        public string D1RateIndicator { get; set; }

        /// <summary>
        /// The same letter as the facility type, or N when there is none.
        /// </summary>
        public string D1DestinationRateIndicator { get; set; }

        public string D1DomesticZone { get; set; }

        /// <summary>
        /// Two implied decimals: 10 becomes 01000.
        /// </summary>
        public string D1Length { get; set; }

        public string D1Width { get; set; }

        public string D1Height { get; set; }

        /// <summary>
        /// Derived from the volume: 320 cubic inches give 000020000.
        /// </summary>
        public string D1DimensionalWeight { get; set; }

        public string D1ExtraServiceCode1stService { get; set; }

        /// <summary>
        /// Six digits of cents: 3.50 is 000350. Fees of 10000 or more, and negative fees, become
        /// 000000.
        /// </summary>
        public string D1ExtraServiceFee1stService { get; set; }

        public string D1ExtraServiceCode2ndService { get; set; }

        public string D1ExtraServiceFee2ndService { get; set; }

        public string D1ExtraServiceCode3rdService { get; set; }

        public string D1ExtraServiceFee3rdService { get; set; }

        public string D1ExtraServiceCode4thService { get; set; }

        public string D1ExtraServiceFee4thService { get; set; }

        public string D1ExtraServiceCode5thService { get; set; }

        public string D1ExtraServiceFee5thService { get; set; }

        public string D1ValueofArticle { get; set; }

        public string D1CODAmountDueSender { get; set; }

        public string D1HandlingCharge { get; set; }

        public string D1SurchargeType { get; set; }

        public string D1SurchargeAmount { get; set; }

        public string D1DiscountType { get; set; }

        public string D1DiscountAmount { get; set; }

        public string D1NonIncidentalEnclosureRateIndicator { get; set; }

        public string D1NonIncidentalEnclosureClass { get; set; }

        public string D1NonIncidentalEnclosurePostage { get; set; }

        public string D1NonIncidentalEnclosureWeight { get; set; }

        public string D1NonIncidentalEnclosureProcessingCategory { get; set; }

        public string D1PostalRoutingBarcode { get; set; }

        public string D1OpenandDistributeContentsIndicator { get; set; }

        public string D1POBoxIndicator { get; set; }

        public string D1WaiverofSignatureOrCarrierReleaseOrMerchantOverrideOrCustomerDeliveryPreference { get; set; }

        public string D1DeliveryOptionIndicator { get; set; }

        public string D1DestinationDeliveryPoint { get; set; }

        public string D1RemovalIndicator { get; set; }

        public string D1TrackingIndicator { get; set; }

        public string D1OriginalLabelTrackingNumberBarcodeConstructCode { get; set; }

        public string D1OriginalTrackingNumber { get; set; }

        public string D1CustomerReferenceNumber2 { get; set; }

        public string D1RecipientNameDestination { get; set; }

        public string D1DeliveryAddress { get; set; }

        public string D1AncillaryServiceEndorsement { get; set; }

        public string D1AddressServiceParticipantCod { get; set; }

        public string D1KeyLine { get; set; }

        public string D1ReturnAddress { get; set; }

        public string D1ReturnAddressCity { get; set; }

        public string D1ReturnAddressState { get; set; }

        public string D1ReturnAddressZIPCode { get; set; }

        public string D1LogisticMailingFacilityCRID { get; set; }

        public string C1ContainerRecordID { get; set; }

        public string C1ContainerID { get; set; }

        public string C1ContainerType { get; set; }

        /// <summary>
        /// The same value as H1ElectronicFileNumber, tying each container to the file.
        /// </summary>
        public string C1ElectronicFileNumber { get; set; }

        public string C1DestinationZIPCode { get; set; }

        public string H1HeaderRecordID { get; set; }

        /// <summary>
        /// Always 22 characters, for both six- and nine-character mailer IDs, and it ends in a
        /// check digit. Sequence 41 for mailer 123456 gives 9375012345600000000412.
        /// </summary>
        public string H1ElectronicFileNumber { get; set; }

        public string H1ElectronicFileType { get; set; }

        /// <summary>
        /// Formatted as yyyyMMdd from MailDate; the time field uses HHmmss from the same value.
        /// </summary>
        public string H1DateOfMailing { get; set; }

        public string H1TimeOfMailing { get; set; }

        public string H1EntryFacilityType { get; set; }

        public string H1EntryFacilityZIPCode { get; set; }

        public string H1EntryFacilityZIPPlus4Code { get; set; }

        public string H1DirectEntryOriginCountryCode { get; set; }

        public string H1ShipmentFeeCode { get; set; }

        public string H1ExtraFeeForShipment { get; set; }

        /// <summary>
        /// Y when the request is for PMOD containers, otherwise N.
        /// </summary>
        public string H1ContainerizationIndicator { get; set; }

        public string H1UspsElectronicFileVersionNumber { get; set; }

        public string H1TransactionID { get; set; }

        public string H1SoftwareVendorCode { get; set; }

        public string H1SoftwareVendorProductVersionNumber { get; set; }

        /// <summary>
        /// Nine digits, counting every line including the header.
        /// </summary>
        public string H1FileRecordCount { get; set; }

        public string H1MailerID { get; set; }
    }
}
