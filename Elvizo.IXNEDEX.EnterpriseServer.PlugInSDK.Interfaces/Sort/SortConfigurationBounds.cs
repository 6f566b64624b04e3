/*
 * Groups the limits for the internal and external sort caches.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.Sort
{
    public class SortConfigurationBounds
    {
        public SortCacheBounds InternalBounds { get; set; }

        public SortCacheBounds ExternalBounds { get; set; }
    }
}
