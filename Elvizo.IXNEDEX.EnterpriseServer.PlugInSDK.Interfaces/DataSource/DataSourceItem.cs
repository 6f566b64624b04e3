/*
 * Describes an item by its internal name, display label and DataSourceItemType.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.DataSource
{
    public class DataSourceItem
    {
        public string Name { get; set; }

        public string Label { get; set; }

        public DataSourceItemType Type { get; set; }
    }
}
