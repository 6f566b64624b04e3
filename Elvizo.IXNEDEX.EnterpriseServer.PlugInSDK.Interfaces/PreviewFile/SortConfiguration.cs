/*
 * Sort settings: whether to compress the stream, and the external and internal cache sizes.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
    public class SortConfiguration
    {
        public bool UseCompressedStream { get; set; }

        public int ExternalCacheSize { get; set; }

        public int InternalCacheSize { get; set; }
    }
}
