/*
 * Converts a manifest request into the ordered lines of one eVS file, plus the next file sequence
 * for its mailer. The header is built last, once the package and container lines exist, so its
 * record count can include everything; it is then inserted at the front. One electronic file
 * number, derived from the mailer ID and its start sequence, is shared by the header and every
 * container line. Any exception thrown while building, from a lookup or a helper, is caught and
 * turned into a failed response carrying only its message.
 */
using ManifestBuilder.Constants;
using ManifestBuilder.Enums;
using ManifestBuilder.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ManifestBuilder
{
    /// <summary>
    /// Fills the records of one eVS file from a request and takes every line from the record
    /// builders: the H1 header, then each package's D1 line (with its D3 and D4 lines when it is
    /// international), then one C1 line per container.
    /// </summary>
    internal static class EvsFileProcessor
    {
        public static CreateManifestResponse CreateUspsRecords(CreateManifestRequest request)
        {
            try
            {
                var mailerId = request.MailProducerMid;
                // Throws KeyNotFoundException when this mailer has no start sequence; the catch
                // below reports it.
                var sequence = request.EFNStartSequenceByMID[mailerId];
                // Computed once so the header and all C1 lines carry the same number.
                var electronicFileNumber = EvsUtility.GetH1ElectronicFileNumber(mailerId, sequence);
                var lines = new List<string>();

                foreach (var package in request.ManifestPackages)
                {
                    // An international package's first customs record carries its D1 and D3 fields.
                    var international = package.InternationalRecords.FirstOrDefault();
                    // For an international package, the caller's first customs object is itself
                    // filled as the D1 record, so its D1 fields are set on the request's own
                    // object. A domestic package gets a fresh record.
                    var record = international ?? new UspsEvsRecord();
                    SetPackageFields(record, package, request);

                    if (international != null)
                    {
                        // Set after SetPackageFields, which leaves these two fields alone, and
                        // before the D1 line is built from the record.
                        record.D1DestinationCountryCode = international.D3DeliveryCountryCode;
                        record.D1ForeignPostalCode = international.D3DeliveryPostalCode;
                        // The record ID and tracking number are always overwritten, so the D3 line
                        // names this package whatever the caller set.
                        international.D3DetailRecordID = "D3";
                        international.D3TrackingNumber = package.TrackingNumber;
                    }

                    lines.Add(EvsRecordBuilder.BuildRecordString(record));

                    if (international != null)
                    {
                        lines.Add(EvsInternationalRecordBuilder.BuildD3RecordString(international));
                    }

                    // Every customs record, the first one included, yields a D4 line numbered from
                    // 1 within its package. Two items give D4 1 and D4 2 after one D3.
                    for (int i = 0; i < package.InternationalRecords.Count; i++)
                    {
                        var item = package.InternationalRecords[i];
                        item.D4DetailRecordID = "D4";
                        item.D4TrackingNumber = package.TrackingNumber;
                        item.D4CustomsItemDetailNumber = (i + 1).ToString();
                        lines.Add(EvsInternationalRecordBuilder.BuildD4RecordString(item));
                    }
                }

                // A C1 line is written for each listed container, whether or not any package
                // refers to it.
                foreach (var container in request.ManifestContainers)
                {
                    lines.Add(EvsRecordBuilder.BuildContainerString(new UspsEvsRecord
                    {
                        C1ContainerRecordID = "C1",
                        C1ContainerID = container.ContainerId,
                        C1ContainerType = GetContainerTypeCode(container),
                        C1ElectronicFileNumber = electronicFileNumber
                    }));
                }

                // The count includes the header itself.
                var recordCount = (lines.Count + 1).ToString();
                // Inserting at the front keeps the header first. With two D1 lines and one C1 the
                // list holds 3 lines, so the count is 4, padded to 000000004.
                lines.Insert(0, EvsRecordBuilder.BuildHeaderString(new UspsEvsRecord
                {
                    H1HeaderRecordID = "H1",
                    H1ElectronicFileNumber = electronicFileNumber,
                    H1ElectronicFileType = ShippingServiceFileConstants.PostageAndTrackingFile,
                    H1DateOfMailing = request.MailDate.ToString("yyyyMMdd"),
                    H1TimeOfMailing = request.MailDate.ToString("HHmmss"),
                    H1EntryFacilityZIPCode = request.ManifestSite.Zip,
                    H1ContainerizationIndicator = request.IsForPmodContainers ? "Y" : "N",
                    H1FileRecordCount = EvsUtility.GenerateStringOfZeroes(9 - recordCount.Length) + recordCount,
                    H1MailerID = mailerId
                }));

                var response = new CreateManifestResponse { IsSuccessful = true, EvsRecords = lines };
                // One file uses one sequence number, so a start of 41 reports 42 for the next
                // file.
                response.EFNEndSequenceByMID[mailerId] = sequence + 1;
                return response;
            }
            catch (Exception ex)
            {
                // Covers a missing start sequence and a ContainerId with no matching container
                // alike. Lines built so far are dropped.
                return new CreateManifestResponse { ErrorMessage = ex.Message };
            }
        }

        /// <summary>
        /// Fields not set here stay null and come out as empty columns.
        /// </summary>
        private static void SetPackageFields(UspsEvsRecord record, ManifestPackage package, CreateManifestRequest request)
        {
            // Null for origin entry. The same letter fills both the facility type and the
            // destination rate indicator, which falls back to N.
            var facilityCode = GetFacilityCode(package.EntryFacilityType);
            // Volume in cubic inches, used for both the dimensional weight and the rate indicator;
            // 10 x 8 x 4 gives 320.
            var totalDimensions = package.Length * package.Width * package.Height;
            var services = package.ExtraServiceCodes;
            // Past the end of the list these return null, so at most five extra services are
            // written and unused slots stay empty.
            string Code(int i) => i < services.Count ? services[i].Code : null;
            string Fee(int i) => i < services.Count ? EvsUtility.FormatExtraServiceFee(services[i].Fee) : null;

            record.D1DetailRecordID = "D1";
            record.D1TrackingNumber = package.TrackingNumber;
            record.D1ClassOfMail = GetClassOfMail(package.ServiceType);
            record.D1DestinationZIPCode = package.DestinationZip;
            record.D1DestinationZIPPlus4 = package.DestinationZipPlus4;
            record.D1DestinationFacilityType = facilityCode;
            record.D1MailOwnerMailerID = request.MailProducerMid;

            // Only the first container slot is ever filled. Without a ContainerId, all container
            // columns stay empty.
            if (package.ContainerId != null)
            {
                record.D1ContainerID1 = package.ContainerId;
                // First throws when no container in the request has this ID.
                record.D1ContainerType1 = GetContainerTypeCode(request.ManifestContainers.First(c => c.ContainerId == package.ContainerId));
            }

            record.D1PaymentAccountNumber = request.ManifestSite.EvsId;
            record.D1PostOfficeOfAccountZIPCode = request.ManifestSite.Zip;
            // The formatter drops the decimal point: 8.45 is written as 0000845.
            record.D1Postage = EvsUtility.FormatDecimalToStringWithPaddedZeros(package.Postage, "00000.00");
            record.D1UnitofMeasureCode = ShippingServiceFileConstants.Lbs;
            record.D1Weight = EvsUtility.FormatDecimalToStringWithPaddedZeros(package.Weight, "00000.0000");
            // The enum's numeric value is written, so MachinableParcel gives 3.
            record.D1ProcessingCategory = ((int)package.ProcessingCategory).ToString();
            record.D1RateIndicator = GetRateIndicator(package, totalDimensions);
            record.D1DestinationRateIndicator = facilityCode ?? "N";
            record.D1DomesticZone = package.Zone;
            record.D1Length = EvsUtility.FormatDecimalToStringWithPaddedZeros(package.Length, "000.00");
            record.D1Width = EvsUtility.FormatDecimalToStringWithPaddedZeros(package.Width, "000.00");
            record.D1Height = EvsUtility.FormatDecimalToStringWithPaddedZeros(package.Height, "000.00");
            // 320 cubic inches give 2 lb, written as 000020000.
            record.D1DimensionalWeight = EvsUtility.FormatDecimalToStringWithPaddedZeros(EvsUtility.CalculateDimensionalWeightInPounds(totalDimensions), "00000.0000");
            record.D1ExtraServiceCode1stService = Code(0);
            record.D1ExtraServiceFee1stService = Fee(0);
            record.D1ExtraServiceCode2ndService = Code(1);
            record.D1ExtraServiceFee2ndService = Fee(1);
            record.D1ExtraServiceCode3rdService = Code(2);
            record.D1ExtraServiceFee3rdService = Fee(2);
            record.D1ExtraServiceCode4thService = Code(3);
            record.D1ExtraServiceFee4thService = Fee(3);
            record.D1ExtraServiceCode5thService = Code(4);
            record.D1ExtraServiceFee5thService = Fee(4);
            record.D1PostalRoutingBarcode = ShippingServiceFileConstants.Gs1128Barcode;
        }

        private static string GetClassOfMail(ServiceType serviceType) => serviceType switch
        {
            ServiceType.UspsGroundAdvantage => "GA",
            ServiceType.UspsPriority or ServiceType.UspsPmod => "PM",
            ServiceType.UspsParcelSelect => "PS",
            ServiceType.UspsPriorityExpress => "EX",
            ServiceType.UspsPSLW => "LW",
            _ => "BB" // PreSortBpm and NonPreSortBpm
        };

        /// <summary>
        /// The facility's letter, used for both the destination facility type and the destination
        /// rate indicator; null when the package is entered at origin.
        /// </summary>
        private static string GetFacilityCode(EntryFacilityType? facility) => facility switch
        {
            EntryFacilityType.ADC => "A",
            EntryFacilityType.NDC => "B",
            EntryFacilityType.SCF => "S",
            EntryFacilityType.DDU => "D",
            EntryFacilityType.ASF => "F",
            EntryFacilityType.ISC => "I",
            _ => null
        };

        /// <summary>
        /// Anything but Usps counts as another carrier and anything but Pallet as a bag, so a
        /// non-USPS bag maps to SK.
        /// </summary>
        private static string GetContainerTypeCode(ManifestContainer container)
        {
            if (container.ShippingCarrier == ShippingCarrier.Usps)
            {
                return container.ContainerType == ContainerType.Pallet ? ContainerTypeConstants.UspsPallet : ContainerTypeConstants.UspsBag;
            }

            return container.ContainerType == ContainerType.Pallet ? ContainerTypeConstants.NonUspsPallet : ContainerTypeConstants.NonUspsBag;
        }

        /// <summary>
        /// The first matching rule wins: Express packaging, then flat-rate packaging for any other
        /// service, then the BPM and Parcel Select entry rules, then size. Parcel Select in a Flat
        /// at a DDU misses the flat-rate switch and gets the five-digit price.
        /// </summary>
        private static string GetRateIndicator(ManifestPackage package, decimal totalDimensions)
        {
            if (package.ServiceType == ServiceType.UspsPriorityExpress)
            {
                // Packaging not listed here, flat-rate boxes included, gets the Express
                // single-piece indicator.
                return package.PackageContainerType switch
                {
                    PackageContainerType.FlatRateEnvelope => RateIndicatorConstants.PriorityMailExpressFlatRateEnvelope,
                    PackageContainerType.LegalFlatRateEnvelope => RateIndicatorConstants.PriorityMailExpressLegalFlatRateEnvelope,
                    PackageContainerType.PaddedFlatRateEnvelope => RateIndicatorConstants.PriorityMailExpressPaddedFlatRateEnvelope,
                    PackageContainerType.Flat => RateIndicatorConstants.PriorityMailExpressSinglePieceFlat,
                    PackageContainerType.Letter => RateIndicatorConstants.PriorityMailExpressSinglePieceLetter,
                    _ => RateIndicatorConstants.PriorityMailExpressSinglePiece
                };
            }

            // Flat-rate packaging pairs by name with its rate indicator code.
            switch (package.PackageContainerType)
            {
                case PackageContainerType.FlatRateEnvelope: return RateIndicatorConstants.FlatRateEnvelope;
                case PackageContainerType.LegalFlatRateEnvelope: return RateIndicatorConstants.LegalFlatRateEnvelope;
                case PackageContainerType.PaddedFlatRateEnvelope: return RateIndicatorConstants.PaddedFlatRateEnvelope;
                case PackageContainerType.SmallFlatRateBox: return RateIndicatorConstants.SmallFlatRateBox;
                case PackageContainerType.MediumFlatRateBox: return RateIndicatorConstants.MediumFlatRateBox;
                case PackageContainerType.LargeFlatRateBox: return RateIndicatorConstants.LargeFlatRateBox;
                case PackageContainerType.APOLargeFlatRateBox: return RateIndicatorConstants.APOLargeFlatRateBox;
                case PackageContainerType.PriorityMailRegionalBoxA: return RateIndicatorConstants.PriorityMailRegionalBoxA;
                case PackageContainerType.PriorityMailRegionalBoxB: return RateIndicatorConstants.PriorityMailRegionalBoxB;
                case PackageContainerType.SoftPack: return RateIndicatorConstants.SoftPackBag;
            }

            switch (package.ServiceType)
            {
                case ServiceType.PreSortBpm:
                    return RateIndicatorConstants.BBPreSorted;
                case ServiceType.NonPreSortBpm:
                    return RateIndicatorConstants.BBNonPreSorted;
                case ServiceType.UspsParcelSelect:
                case ServiceType.UspsPSLW:
                    // DDU is checked before SCF. Any other facility breaks out to the size check
                    // below.
                    if (package.EntryFacilityType == EntryFacilityType.DDU)
                    {
                        return RateIndicatorConstants.FiveDigitPrice;
                    }

                    if (package.EntryFacilityType == EntryFacilityType.SCF)
                    {
                        return RateIndicatorConstants.ThreeDigitPrice;
                    }

                    break;
            }

            // The volume is judged against one cubic foot. A 13-inch cube (2197 cubic inches) at 5
            // lb gives dimensional rectangular; a 10-inch cube gives single piece.
            return EvsUtility.ShouldUseDimensionalRectangularRateIndicator(totalDimensions, package.Weight, DimensionalWeightConstants.OneCubicFootAsInches)
                ? RateIndicatorConstants.DimensionalRectangular
                : RateIndicatorConstants.SinglePiece;
        }
    }
}
