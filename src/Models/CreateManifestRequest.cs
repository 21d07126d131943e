/*
 * Carries the input for one manifest run. The three collections start empty rather than null, so
 * callers can add packages, containers and start sequences at once.
 */
using System;
using System.Collections.Generic;

namespace ManifestBuilder.Models
{
    public class CreateManifestRequest
    {
        public DateTime MailDate;
        public string MailProducerMid;
        public ManifestSite ManifestSite;
        public bool IsForPmodContainers;
        public List<ManifestPackage> ManifestPackages = new List<ManifestPackage>();
        public List<ManifestContainer> ManifestContainers = new List<ManifestContainer>();
        public Dictionary<string, int> EFNStartSequenceByMID = new Dictionary<string, int>();
    }
}
