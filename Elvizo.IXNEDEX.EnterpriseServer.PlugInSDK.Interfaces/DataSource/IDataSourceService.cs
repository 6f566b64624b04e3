/*
 * Declares the data source calls open to a plug-in: listing connection names and looking one up by
 * name, browsing items and entity metadata under a path, previewing JDBC rows, building a SQL
 * string from a reader configuration, and creating an entity from a writer configuration.
 */
using System.Collections.Generic;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.DataSource
{
	public interface IDataSourceService
	{
		List<string> GetConnectionNames();
		DataSourceConnection GetConnectionByName(string name);
		List<DataRow> PreviewJdbcRecords(JdbcDataSourceReaderConfiguration config);
		DataSourceEntity GetEntityMetaData(string connectionName, string path);
		List<DataSourceItem> FindDataSourceItems(string connectionName, string path, string filter, DataSourceAccess access);
		string getSqlStatement(JdbcDataSourceReaderConfiguration config);
		int createDataSourceEntity(JdbcDataSourceWriterConfiguration config);
	}
}
