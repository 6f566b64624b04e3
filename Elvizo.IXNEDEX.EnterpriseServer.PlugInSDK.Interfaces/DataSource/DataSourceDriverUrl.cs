/*
 * Wraps a single driver URL string in its own object.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.DataSource
{
    public class DataSourceDriverUrl
    {
        public string Url { get; set; }
    }
}
