/*
 * Lets a caller hand an object its configuration as a write-only string.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    public interface IConfigurable
    {
        string Configuration { set; }
    }
}
