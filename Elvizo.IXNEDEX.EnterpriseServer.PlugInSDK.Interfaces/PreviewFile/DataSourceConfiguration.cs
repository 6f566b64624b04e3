/*
 * Base configuration holding the field list that readers and writers share.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
    public class DataSourceConfiguration
    {
        public Field[] Fields { get; set; }
    }
}
