/*
 * Pairs an extra service code with its decimal fee.
 */
namespace ManifestBuilder.Models
{
    public class ExtraServiceCode
    {
        public string Code { get; set; }
        public decimal Fee { get; set; }
    }
}
