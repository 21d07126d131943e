/*
 * End-to-end checks of ManifestBuilder.CreateManifestFile. Each test builds a request through
 * NewRequest and runs it. Columns then splits the returned lines on the pipe separator, so single
 * fields can be asserted by index. The cases cover a domestic file with a shared container, an
 * international package with customs lines, a mailer missing its start sequence, and the rate
 * indicator rules.
 */
using ManifestBuilder.Enums;
using ManifestBuilder.Models;
using System;
using System.Linq;
using Xunit;

namespace ManifestBuilder.Tests
{
    public class ManifestBuilderTests
    {
        /// <summary>
        /// Every request uses mailer 123456 with start sequence 41 and has no containers unless a
        /// test adds them.
        /// </summary>
        private static CreateManifestRequest NewRequest(params ManifestPackage[] packages)
        {
            var request = new CreateManifestRequest
            {
                MailDate = new DateTime(2026, 12, 14, 9, 30, 5),
                MailProducerMid = "123456",
                ManifestSite = new ManifestSite { EvsId = "1000123456", Zip = "30301" }
            };
            request.EFNStartSequenceByMID["123456"] = 41;
            request.ManifestPackages.AddRange(packages);
            return request;
        }

        /// <summary>
        /// Fails unless the response succeeded and every line ends in CRLF. The line ending is
        /// removed before splitting, so the last column holds no control characters.
        /// </summary>
        private static string[][] Columns(CreateManifestResponse response)
        {
            Assert.True(response.IsSuccessful, response.ErrorMessage);
            Assert.All(response.EvsRecords, line => Assert.EndsWith("\r\n", line));
            return response.EvsRecords.Select(line => line.TrimEnd('\r', '\n').Split('|')).ToArray();
        }

        [Fact]
        public void DomesticPackagesInOneContainer()
        {
            var request = NewRequest(
                new ManifestPackage
                {
                    TrackingNumber = "T1",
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
                    ContainerId = "BAG1",
                    ExtraServiceCodes = { new ExtraServiceCode { Code = "920", Fee = 3.5m } }
                },
                new ManifestPackage { TrackingNumber = "T2", ServiceType = ServiceType.UspsPmod, ContainerId = "BAG1" });
            // A non-USPS bag, so both packages and the C1 line expect the SK container code.
            request.ManifestContainers.Add(new ManifestContainer { ContainerId = "BAG1", ShippingCarrier = ShippingCarrier.Ups, ContainerType = ContainerType.Bag });

            var response = ManifestBuilder.CreateManifestFile(request);
            var lines = Columns(response);

            Assert.Equal(new[] { "H1", "D1", "D1", "C1" }, lines.Select(line => line[0]));
            // One file uses one sequence: 41 in, 42 out.
            Assert.Equal(42, response.EFNEndSequenceByMID["123456"]);
            // The count is 4: the header, two D1 lines and the C1 line. The time column keeps the
            // seconds of MailDate.
            Assert.Equal(new[] { "H1", "9375012345600000000412", "1", "20261214", "093005", "", "30301", "", "", "", "", "N", "", "", "", "", "000000004", "123456", "" }, lines[0]);

            var d1 = lines[1];
            Assert.Equal(87, d1.Length);
            Assert.Equal(new[] { "T1", "GA" }, d1[1..3]);
            Assert.Equal(new[] { "10001", "2001", "B" }, d1[5..8]);
            Assert.Equal(new[] { "123456", "BAG1", "SK" }, d1[12..15]);
            Assert.Equal(new[] { "1000123456", "", "30301" }, d1[24..27]);
            Assert.Equal("0000845", d1[29]);
            // Traced from T1: weight 2.5 as 000025000, processing category 3, SP because 320 cubic
            // inches is under a cubic foot, B for NDC, and dimensions with two implied decimals.
            // Then a 2 lb dimensional weight, service 920 with fee 3.5 as 000350, and an empty
            // second service code.
            Assert.Equal(new[] { "1", "000025000", "3", "SP", "B", "05", "01000", "00800", "00400", "000020000", "920", "000350", "" }, d1[33..46]);
            Assert.Equal("1", d1[65]);

            var second = lines[2];
            Assert.Equal(new[] { "T2", "PM" }, second[1..3]);
            // T2 has no entry facility, so its facility type is empty and its destination rate
            // indicator is N.
            Assert.Equal("", second[7]);
            Assert.Equal("N", second[37]);
            Assert.Equal("SK", second[14]);

            Assert.Equal(new[] { "C1", "BAG1", "SK", "9375012345600000000412", "" }, lines[3]);
        }

        [Fact]
        public void InternationalPackageHasD3AndOneD4PerItem()
        {
            var request = NewRequest(new ManifestPackage
            {
                TrackingNumber = "T3",
                ServiceType = ServiceType.UspsPriority,
                EntryFacilityType = EntryFacilityType.ISC,
                InternationalRecords =
                {
                    new UspsInternationalEvsRecord { D3RecipientLastName = "Tremblay", D3DeliveryPostalCode = "H2X1Y4", D3DeliveryCountryCode = "CA", D4CustomsDescription = "Shirt" },
                    new UspsInternationalEvsRecord { D4CustomsDescription = "Scarf" }
                }
            });

            var lines = Columns(ManifestBuilder.CreateManifestFile(request));

            // Only the first customs record yields a D3 line, but both yield a D4 line.
            Assert.Equal(new[] { "H1", "D1", "D3", "D4", "D4" }, lines.Select(line => line[0]));
            // Five lines in all: H1, D1, D3 and two D4.
            Assert.Equal("000000005", lines[0][16]);
            // The D1 country and foreign postal code come from the first customs record's D3
            // fields.
            Assert.Equal(new[] { "I", "CA", "H2X1Y4" }, lines[1][7..10]);
            // No ContainerId, so both container columns are empty.
            Assert.Equal(new[] { "", "" }, lines[1][13..15]);
            Assert.Equal("I", lines[1][37]);
            Assert.Equal("T3", lines[2][1]);
            Assert.Equal("Tremblay", lines[2][15]);
            Assert.Equal(new[] { "H2X1Y4", "CA" }, lines[2][22..24]);
            // D4 lines carry the package tracking number and an item number counting from 1.
            Assert.Equal(new[] { "D4", "T3", "1", "", "Shirt", "", "", "", "", "" }, lines[3]);
            Assert.Equal(new[] { "D4", "T3", "2", "", "Scarf", "", "", "", "", "" }, lines[4]);
        }

        [Fact]
        public void MailerWithoutStartSequenceFails()
        {
            var request = NewRequest(new ManifestPackage { TrackingNumber = "T1" });
            request.MailProducerMid = "654321";

            // No start sequence exists for 654321. The build must fail with a message naming that
            // mailer and return an empty record list, not null.
            var response = ManifestBuilder.CreateManifestFile(request);

            Assert.False(response.IsSuccessful);
            Assert.Contains("654321", response.ErrorMessage);
            Assert.Empty(response.EvsRecords);
        }

        /// <summary>
        /// Each row checks one branch: an Express flat-rate envelope, and Express falling back for
        /// a flat-rate box. Then soft pack, both BPM services, Parcel Select at DDU despite Flat
        /// packaging, and PSLW at SCF. Last come a 13-inch cube above one cubic foot and Parcel
        /// Select at NDC falling through to single piece.
        /// </summary>
        [Theory]
        [InlineData(ServiceType.UspsPriorityExpress, PackageContainerType.FlatRateEnvelope, null, 10, "E4")]
        [InlineData(ServiceType.UspsPriorityExpress, PackageContainerType.SmallFlatRateBox, null, 10, "PA")]
        [InlineData(ServiceType.UspsPriority, PackageContainerType.SoftPack, null, 10, "CP")]
        [InlineData(ServiceType.PreSortBpm, PackageContainerType.Default, null, 10, "PR")]
        [InlineData(ServiceType.NonPreSortBpm, PackageContainerType.Default, null, 10, "NP")]
        [InlineData(ServiceType.UspsParcelSelect, PackageContainerType.Flat, EntryFacilityType.DDU, 10, "DF")]
        [InlineData(ServiceType.UspsPSLW, PackageContainerType.Default, EntryFacilityType.SCF, 10, "DE")]
        [InlineData(ServiceType.UspsGroundAdvantage, PackageContainerType.Default, null, 13, "DR")]
        [InlineData(ServiceType.UspsParcelSelect, PackageContainerType.Default, EntryFacilityType.NDC, 10, "SP")]
        public void RateIndicatorRules(ServiceType service, PackageContainerType container, EntryFacilityType? facility, int side, string expected)
        {
            var request = NewRequest(new ManifestPackage
            {
                ServiceType = service,
                PackageContainerType = container,
                EntryFacilityType = facility,
                Weight = 5,
                Length = side,
                Width = side,
                Height = side
            });

            // Column 36 of the D1 line is the rate indicator.
            Assert.Equal(expected, Columns(ManifestBuilder.CreateManifestFile(request))[1][36]);
        }
    }
}
