using Elvizo.IXNEDEX.SAL.DataTypes;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
  /// <summary>
  /// Manages data source connections, drivers and entity metadata. Member names mix camelCase and
  /// PascalCase, so match each exactly when calling or implementing.
  /// </summary>
  public interface IDataSourceManager
  {
    #region Connection Methods

    /// <summary>
    /// Connections are keyed by name, as getConnectionByName and deleteConnection show, both taking
    /// a single string.
    /// </summary>
    void createConnection(DataSourceConnection arg0);

    void deleteConnection(string arg0);

    void updateConnection(DataSourceConnection arg0);

    /// <summary>
    /// Tests connections.
    /// </summary>
    /// <param name="connection"></param>
    void TestConnection(DataSourceConnection connection);

    DataSourceConnection getConnectionByName(string arg0);

    string[] GetConnectionNames();

    DataSourceConnection[] getConnections();

    #endregion

    /// <summary>
    /// Lists the available drivers; getDataSourceDriver fetches one by a string key.
    /// </summary>
    DataSourceDriver[] getDataSourceDrivers();

    DataSourceDriver getDataSourceDriver(string arg0);

    /// <summary>
    /// Retrieves the meta data for a given data source connection and entity name.
    /// </summary>
    /// <param name="dataSourceConnectionName">the data source connection name</param>
    /// <param name="entityName">the name of the entity</param>
    DataSourceEntity getEntityMetadata(string dataSourceConnectionName,
                                       string entityName);

    /// <summary>
    /// Returns paths and entity names.
    /// </summary>
    /// <param name="connectionName">the connection name</param>
    /// <param name="path">the starting directory path</param>
    /// <param name="filter">the file filter string</param>
    /// <param name="access">the look up access</param>
    /// <returns>the paths and entity names</returns>
    DataSourceItem[] findDataSourceItems(string connectionName,
                                         string path,
                                         string filter,
                                         int access);


    /// <summary>
    /// Builds a name from a path and a name; the same signature appears on IJdbcDataSourceManager.
    /// </summary>
    string BuildFullAssemblyName(string path,
                                 string name);

    /// <summary>
    /// Takes a connection name and returns that connection's quote identifier as a string.
    /// </summary>
    string getQuoteIdentifier(string connection);
  }
}
