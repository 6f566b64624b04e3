/*
 * Identifies an entity by name and an integer type code.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.DataSource
{
    public class DataSourceEntityRef
    {
        public string Name { get; set; }

        public int Type { get; set; }
    }
}
