/*
 * Describes one container by its ID, carrier and container type.
 */
using ManifestBuilder.Enums;

namespace ManifestBuilder.Models
{
    public class ManifestContainer
    {
        public string ContainerId { get; set; }
        public ShippingCarrier ShippingCarrier { get; set; }
        public ContainerType ContainerType { get; set; }
    }
}
