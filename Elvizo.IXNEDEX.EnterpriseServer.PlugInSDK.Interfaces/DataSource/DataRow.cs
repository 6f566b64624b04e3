/*
 * Holds one row as two string arrays: column names and column values.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.DataSource
{
    public class DataRow
    {
        public string[] ColumnNames { get; set; }

        public string[] ColumnValues { get; set; }
    }
}
