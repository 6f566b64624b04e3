/*
 * Sort options: an in-memory record limit, a cap on temp file usage, and a compression flag.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.Sort
{
    public class SortOptionsDescriptor
    {
        public int InMemoryRecordLimit { get; set; }

        public int MaxTempFileUsage { get; set; }

        public bool EnableCompression { get; set; }
    }
}
