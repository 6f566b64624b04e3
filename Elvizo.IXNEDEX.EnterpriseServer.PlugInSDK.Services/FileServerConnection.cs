/*
 * Holds one file server's name, its URL and whether it is the default.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Services
{
    public class FileServerConnection
    {
        public string Name { get; set; }

        public bool IsDefault { get; set; }

        public string Url { get; set; }
    }
}
