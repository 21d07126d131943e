/*
 * Extends the base eVS record with two groups of string properties: D3 fields for one
 * international package's sender, recipient, importer, customs and redirect data, and D4 fields
 * for one customs line item. Every value, including weights, quantities and amounts, is held as
 * text, so no numeric checks or formatting happen in this class. Each property starts as null
 * until it is assigned.
 */
namespace ManifestBuilder.Models
{
    //https://smallbusiness.usps.com/usps/DataRecs/IMcbMe062.html
    public class UspsInternationalEvsRecord : UspsEvsRecord
    {
        public string D3DetailRecordID { get; set; }

        /// <summary>
        /// D4TrackingNumber is a separate property, so tying an item to this package means setting
        /// both.
        /// </summary>
        public string D3TrackingNumber { get; set; }

        public string D3CustomsLabelBarcodeNumber { get; set; }

        public string D3SenderLastName { get; set; }

        public string D3SenderFirstName { get; set; }

        public string D3SenderMiddleInitial { get; set; }

        public string D3SenderBusinessName { get; set; }

        public string D3SenderAddress { get; set; }

        public string D3SenderCity { get; set; }

        public string D3SenderState { get; set; }

        /// <summary>
        /// ZIP code and ZIP+4 are separate strings, so a nine-digit code is split across the two
        /// properties.
        /// </summary>
        public string D3SenderZIPCode { get; set; }

        public string D3SenderZIPPlus4 { get; set; }

        public string D3SenderDeliveryPointCode { get; set; }

        public string D3SenderPhone { get; set; }

        public string D3SenderCountryCode { get; set; }

        public string D3RecipientLastName { get; set; }

        public string D3RecipientFirstName { get; set; }

        public string D3RecipientMiddleInitial { get; set; }

        public string D3RecipientBusinessName { get; set; }

        /// <summary>
        /// The whole delivery address is one string, with no separate address lines.
        /// </summary>
        public string D3RecipientDeliveryAddress { get; set; }

        public string D3RecipientCityName { get; set; }

        public string D3InternationalProvinceName { get; set; }

        public string D3DeliveryPostalCode { get; set; }

        public string D3DeliveryCountryCode { get; set; }

        public string D3ImportersReferenceType { get; set; }

        public string D3ImportersReference { get; set; }

        public string D3ImportersTelephoneNumber { get; set; }

        public string D3ImportersFaxNumber { get; set; }

        public string D3ImportersEmailAddress { get; set; }

        public string D3PostagePaid { get; set; }

        /// <summary>
        /// Net weight is split into pounds and ounces, both as text; 2.5 lb would be "2" here and
        /// "8" in ounces, since 0.5 × 16 = 8.
        /// </summary>
        public string D3NetWeightPounds { get; set; }

        public string D3NetWeightOunces { get; set; }

        /// <summary>
        /// Package value is stored as text, with no currency or precision rule applied here.
        /// </summary>
        public string D3TotalPackageValue { get; set; }

        public string D3DeliveryType { get; set; }

        public string D3DescriptionOfPackage { get; set; }

        public string D3ContentComments { get; set; }

        public string D3PackageRestrictions { get; set; }

        public string D3PackageRestrictionComments { get; set; }

        public string D3LicenseNumber { get; set; }

        public string D3CertificateNumber { get; set; }

        public string D3InvoiceNumber { get; set; }

        public string D3SendersInstructionsInCaseOfNonDelivery { get; set; }

        public string D3SdrValue { get; set; }

        public string D3Eel { get; set; }

        public string D3Pfc { get; set; }

        /// <summary>
        /// Redirect fields mirror the sender address fields but have no country code.
        /// </summary>
        public string D3RedirectName { get; set; }

        public string D3RedirectEmailAddress { get; set; }

        public string D3RedirectSmsNumber { get; set; }

        public string D3RedirectAddress { get; set; }

        public string D3RedirectCity { get; set; }

        public string D3RedirectState { get; set; }

        public string D3RedirectZIPCode { get; set; }

        public string D3RedirectZIPPlus4 { get; set; }

        public string D3SenderCustomsReferenceNumber { get; set; }

        public string D3InsuredNumber { get; set; }

        /// <summary>
        /// Insured amount is text like the other amounts, paired with D3InsuredNumber.
        /// </summary>
        public string D3InsuredAmount { get; set; }

        /// <summary>
        /// One object holds exactly one D4 item, so a package with several customs items needs
        /// several records.
        /// </summary>
        public string D4DetailRecordID { get; set; }

        public string D4TrackingNumber { get; set; }

        public string D4CustomsItemDetailNumber { get; set; }

        public string D4CustomsCategoryArticle { get; set; }

        public string D4CustomsDescription { get; set; }

        /// <summary>
        /// Quantity and value are strings, so counts and amounts are not validated by this class.
        /// </summary>
        public string D4Quantity { get; set; }

        public string D4Value { get; set; }

        /// <summary>
        /// Item weight is split into pounds and ounces, in the same way as the package net weight.
        /// </summary>
        public string D4Pounds { get; set; }

        public string D4Ounces { get; set; }

        /// <summary>
        /// Origin country of this item's goods, kept apart from the sender's country code.
        /// </summary>
        public string D4CountryOfOriginOfGoods { get; set; }

    }
}
