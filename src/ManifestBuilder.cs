/*
 * Passes the request unchanged to EvsFileProcessor.CreateUspsRecords and returns its response.
 */
using ManifestBuilder.Models;

namespace ManifestBuilder
{
    public static class ManifestBuilder
    {
        public static CreateManifestResponse CreateManifestFile(CreateManifestRequest request)
        {
             return EvsFileProcessor.CreateUspsRecords(request);
        }
    }
}
