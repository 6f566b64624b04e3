/*
 * Adds paging by first record and row limit, plus sort columns, to the field list.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile
{
    public class DataSourceReaderConfiguration : DataSourceConfiguration
    {
        public int FirstRecord { get; set; }

        public int MaxRows { get; set; }

        public SortColumn[] SortColumns { get; set; }
    }
}
