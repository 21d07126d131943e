/*
 * Carries a run's result; ErrorMessage and both collections start empty rather than null.
 */
using System.Collections.Generic;

namespace ManifestBuilder.Models
{
    public class CreateManifestResponse
    {
        public bool IsSuccessful;
        public Dictionary<string, int> EFNEndSequenceByMID = new Dictionary<string, int>();
        public List<string> EvsRecords = new List<string>();
        public string ErrorMessage = string.Empty;
    }
}
