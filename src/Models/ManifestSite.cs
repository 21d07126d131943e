/*
 * Holds a site's name, EvsId and ZIP as plain strings.
 */
namespace ManifestBuilder.Models
{
    public class ManifestSite
    {
        public string SiteName { get; set; }
        public string EvsId { get; set; }
        public string Zip { get; set; }
    }
}
