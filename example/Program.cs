/*
 * Runs one request through ManifestBuilder.CreateManifestFile and turns the response into an exit
 * code. Success gives 0; failure gives 1 and writes ErrorMessage to standard error.
 * MailProducerMid is the key both for the start sequence passed in and for the end sequence read
 * back, so the two must agree.
 */
using ManifestBuilder.Enums;
using ManifestBuilder.Models;
using System;
using System.Collections.Generic;

namespace ManifestBuilder.Example
{
    /// <summary>
    /// Builds one manifest: two domestic packages in one pallet and one international package
    /// with two customs items. Prints the file and the next start sequence.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            // Sequence 41 feeds this file's electronic file number. A request with no entry for
            // its mailer fails as a whole.
            var request = new CreateManifestRequest
            {
                MailDate = new DateTime(2026, 12, 14, 9, 30, 0),
                MailProducerMid = "123456",
                ManifestSite = new ManifestSite { SiteName = "Main Street", EvsId = "1000123456", Zip = "30301" },
                EFNStartSequenceByMID = new Dictionary<string, int> { ["123456"] = 41 }
            };
            // Packages refer to this pallet by ContainerId. An ID with no matching container makes
            // the build fail.
            request.ManifestContainers.Add(new ManifestContainer { ContainerId = "PLT0001", ShippingCarrier = ShippingCarrier.Usps, ContainerType = ContainerType.Pallet });

            // NDC entry gives the letter B. The box is 10 x 8 x 4, which is 320 cubic inches and
            // under a cubic foot, so the rate indicator is single piece.
            request.ManifestPackages.Add(new ManifestPackage
            {
                TrackingNumber = "9400100000000000000001",
                ServiceType = ServiceType.UspsGroundAdvantage,
                ProcessingCategory = ProcessingCategory.MachinableParcel,
                EntryFacilityType = EntryFacilityType.NDC,
                DestinationZip = "10001",
                DestinationZipPlus4 = "2001",
                Zone = "05",
                Postage = 8.45m,
                Weight = 2.5m,
                Length = 10,
                Width = 8,
                Height = 4,
                ContainerId = "PLT0001",
                ExtraServiceCodes = { new ExtraServiceCode { Code = "920", Fee = 0m } }
            });
            // No entry facility is set, so the facility type stays empty and the destination rate
            // indicator is N. The flat-rate box decides the rate indicator.
            request.ManifestPackages.Add(new ManifestPackage
            {
                TrackingNumber = "9405500000000000000002",
                ServiceType = ServiceType.UspsPriority,
                ProcessingCategory = ProcessingCategory.MachinableParcel,
                PackageContainerType = PackageContainerType.MediumFlatRateBox,
                DestinationZip = "94105",
                Zone = "08",
                Postage = 17.10m,
                Weight = 6m,
                Length = 11,
                Width = 8.5m,
                Height = 5.5m,
                ContainerId = "PLT0001"
            });

            // This is the first customs record, so the same object is also filled as the package's
            // D1 record. It supplies the D1 country and postal code and the package's single D3
            // line.
            var customsItem = new UspsInternationalEvsRecord
            {
                D3RecipientLastName = "Tremblay",
                D3RecipientDeliveryAddress = "100 Rue Principale",
                D3RecipientCityName = "Montreal",
                D3DeliveryPostalCode = "H2X1Y4",
                D3DeliveryCountryCode = "CA",
                D4CustomsDescription = "Cotton shirt",
                D4Quantity = "2",
                D4Value = "2500",
                D4CountryOfOriginOfGoods = "US"
            };
            request.ManifestPackages.Add(new ManifestPackage
            {
                TrackingNumber = "9400100000000000000003",
                ServiceType = ServiceType.UspsPriority,
                ProcessingCategory = ProcessingCategory.MachinableParcel,
                EntryFacilityType = EntryFacilityType.ISC,
                Postage = 45.25m,
                Weight = 3m,
                Length = 12,
                Width = 10,
                Height = 6,
                InternationalRecords =
                {
                    customsItem,
                    new UspsInternationalEvsRecord { D4CustomsDescription = "Wool scarf", D4Quantity = "1", D4Value = "1800", D4CountryOfOriginOfGoods = "US" }
                }
            });

            var response = ManifestBuilder.CreateManifestFile(request);
            if (!response.IsSuccessful)
            {
                Console.Error.WriteLine(response.ErrorMessage);
                return 1;
            }

            // Every record already ends in CRLF, so plain concatenation yields the file text.
            Console.Write(string.Concat(response.EvsRecords));
            // The end sequence is the start plus one, so this prints 42.
            Console.WriteLine($"Next start sequence for {request.MailProducerMid}: {response.EFNEndSequenceByMID[request.MailProducerMid]}");
            return 0;
        }
    }
}
