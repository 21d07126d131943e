using System.Collections.Generic;
using ManifestBuilder.Enums;

namespace ManifestBuilder.Models
{
    /// <summary>
    /// One package to manifest. EntryFacilityType is null when the package is entered at origin,
    /// and ContainerId, when set, names a ManifestContainer of the same request. An international
    /// package holds one record per customs item, its D3 and D4 fields set by the caller.
    /// </summary>
    public class ManifestPackage
    {
        public string TrackingNumber { get; set; }
        public ServiceType ServiceType { get; set; }
        public ProcessingCategory ProcessingCategory { get; set; }
        public PackageContainerType PackageContainerType { get; set; }
        public EntryFacilityType? EntryFacilityType { get; set; }
        public string DestinationZip { get; set; }
        public string DestinationZipPlus4 { get; set; }
        public string Zone { get; set; }
        public decimal Postage { get; set; }
        public decimal Weight { get; set; }
        public decimal Length { get; set; }
        public decimal Width { get; set; }
        public decimal Height { get; set; }
        public string ContainerId { get; set; }
        public List<ExtraServiceCode> ExtraServiceCodes { get; set; } = new List<ExtraServiceCode>();
        public List<UspsInternationalEvsRecord> InternationalRecords { get; set; } = new List<UspsInternationalEvsRecord>();
    }
}
