/*
 * Contract for reading JDBC records, building their SQL, and creating data source entities from a
 * writer configuration.
 */
using Elvizo.IXNEDEX.WebServiceProxies.JdbcDataSource;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
  public interface IJdbcDataSourceManager
  {
    DataRow[] ReadJdbcRecords(JdbcDataSourceReaderConfiguration config);

    string BuildFullAssemblyName(string path, string name);

    string getSqlStatement(JdbcDataSourceReaderConfiguration config);

    int createDataSourceEntity(JdbcDataSourceWriterConfiguration config);
  }
}
