/*
 * Lower and upper limits for a sort cache size.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.Sort
{
    public class SortCacheBounds
    {
        public int Min { get; set; }

        public int Max { get; set; }
    }
}
