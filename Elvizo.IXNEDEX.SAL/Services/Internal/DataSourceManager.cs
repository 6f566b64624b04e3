using System;
using Elvizo.IXNEDEX.SAL.AuthorizedServices;
using Elvizo.IXNEDEX.SAL.DataTypes;
using Spring.Caching;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
    /// <summary>
    /// Provides operations for managing data source definitions.
    /// </summary>
    public class DataSourceManager : IDataSourceManager
    {
        #region fields

        /// <summary>
        /// The authorized data source service.
        /// </summary>
        private readonly DataSourceService service;

        #endregion

        #region constructors

        /// <summary>
        /// Creates a new instance of the <see cref="DataSourceManager"/> class.
        /// </summary>
        public DataSourceManager()
        {
            service = new DataSourceService();
        }

        #endregion

        #region Connection operations

        /// <summary>
        /// Creates a connection.
        /// </summary>
        /// <param name="connection">The connection to create.</param>
        [InvalidateCache("InMemoryCache", Keys = "new String[]{'DataSourceManager.Connections','DataSourceManager.ConnectionByName Name=' + #connection.Name,'DataSourceManager.ConnectionNames'}")]
        public void createConnection(DataSourceConnection connection)
        {
            // Clears the list, the per-name entry and the names cache, since creating a connection
            // changes all three.
            service.createConnection(ServiceFacade.Instance.ConvertToWS(connection, "Elvizo.IXNEDEX.WebServiceProxies.DataSource") as WebServiceProxies.DataSource.DataSourceConnection);
        }

        /// <summary>
        /// Deletes the connection with the specified name.
        /// </summary>
        /// <param name="name">The name of the connection to delete.</param>
        [InvalidateCache("InMemoryCache", Keys = "new String[]{'DataSourceManager.Connections','DataSourceManager.ConnectionByName Name=' + #name,'DataSourceManager.ConnectionNames'}")]
        public void deleteConnection(string name)
        {
            // The per-name key is built from the name argument, so it must match the key format
            // used by getConnectionByName.
            service.deleteConnection(name);
        }

        /// <summary>
        /// Updates a connection.
        /// </summary>
        /// <param name="connection">The connection to update.</param>
        [InvalidateCache("InMemoryCache", Keys = "new String[]{'DataSourceManager.Connections','DataSourceManager.ConnectionByName Name=' + #connection.Name,'DataSourceManager.ConnectionNames'}")]
        public void updateConnection(DataSourceConnection connection)
        {
            // Also clears the names cache; if the update renames the connection, only the new
            // name's entry is cleared.
            service.updateConnection(ServiceFacade.Instance.ConvertToWS( connection, "Elvizo.IXNEDEX.WebServiceProxies.DataSource") as WebServiceProxies.DataSource.DataSourceConnection);
        }

        /// <summary>
        /// Tests that a specific connection functions.
        /// </summary>
        /// <param name="connection">The connection to test.</param>
        public void TestConnection(DataSourceConnection connection)
        {
            // Not cached and does not clear any cache; it only checks the converted connection on
            // the server.
            service.testConnection(ServiceFacade.Instance.ConvertToWS(connection, "Elvizo.IXNEDEX.WebServiceProxies.DataSource") as WebServiceProxies.DataSource.DataSourceConnection);
        }
        
        /// <summary>
        /// Gets a connection by name.
        /// </summary>
        /// <returns>The connection with the specified name; or null.</returns>
        [CacheResult("InMemoryCache", "'DataSourceManager.ConnectionByName Name=' + #name")]
        public DataSourceConnection getConnectionByName(string name)
        {
            // Cached per name; a null result is cached under that key as well if the cache stores
            // nulls.
            return ServiceFacade.Instance.ConvertToOM(service.getConnectionByName(name)) as DataSourceConnection ;
        }
        
        /// <summary>
        /// Gets an array of the available connection names.
        /// </summary>
        /// <returns>An array of the connection names available.</returns>
        [CacheResult("InMemoryCache", "'DataSourceManager.ConnectionNames'")]
        public String[] GetConnectionNames()
        {
            // Returns the service array unchanged, with no conversion needed for strings.
            return service.getConnectionNames();
        }

        /// <summary>
        /// Gets an array of the available connections.
        /// </summary>
        /// <returns>An array of the connections available.</returns>
        [CacheResult("InMemoryCache", "'DataSourceManager.Connections'")]
        public DataSourceConnection[] getConnections()
        {
            // Returns null if the conversion does not produce a DataSourceConnection array; that
            // result is what gets cached.
            return ServiceFacade.Instance.ConvertArrayToOM(service.getConnections(), typeof(DataSourceConnection)) as DataSourceConnection[];
        }

        /// <summary>
        /// Gets an array of the available data source drivers.
        /// </summary>
        /// <returns>An array of the data source drivers available.</returns>
        [CacheResult("InMemoryCache", "'DataSourceManager.DataSourceDrivers'")]
        public DataSourceDriver[] getDataSourceDrivers()
        {
            // No method here clears the driver caches, so driver lists stay cached until the cache
            // itself expires them.
            return ServiceFacade.Instance.ConvertArrayToOM(service.getDataSourceDrivers(), typeof(DataSourceDriver)) as DataSourceDriver[];
        }

        /// <summary>
        /// Gets a data source driver by id.
        /// </summary>
        /// <returns>The data source driver with the specified id; or null.</returns>
        [CacheResult("InMemoryCache", "'DataSourceManager.DataSourceDriver ID=' + #id")]
        public DataSourceDriver getDataSourceDriver(string id)
        {
            // Cached per id with the key "DataSourceManager.DataSourceDriver ID=" followed by the
            // id.
            return ServiceFacade.Instance.ConvertToOM(service.getDataSourceDriver(id)) as DataSourceDriver ;
        }     
        
        /// <summary>
        /// Not cached, so it always reads the entity metadata from the service.
        /// </summary>
        public DataSourceEntity getEntityMetadata(string dataSourceConnectionName, string entityName)
        {
            return ServiceFacade.Instance.ConvertToOM(service.getEntityMetadata(dataSourceConnectionName, entityName)) as DataSourceEntity;
        }

        /// <summary>
        /// Lookup data source items according to directory path, item filter and access type.
        /// </summary>
        /// <param name="path">Path of an item in the data source. This path is a slash separated sequence of containers or directories in the data source that mark the full path to an item in the data source. Root level paths are designated a path value of ‘/’. If only the root path is specified and access type is set to entity, then the returned entities are those at the root level. </param>
        /// <param name="filter">Filter pattern to match entity and containers. The following are allowed patterns:
        ///      abc.txt - file named abc.txt
        ///      a%.txt - all files that begin with a and end with .txt
        ///      c? .out - all files that begin with A and end with .out
        ///      Test* - all aptitudes and containers that begin with test.</param>
        /// <param name="access"> Object type used to define an entity. The type can be one of the following:
        ///      0 – file
        ///      1 – container
        ///      2 – entity (regardless of data source implementation)</param>
        /// <returns>The list of found items.</returns>
        public DataSourceItem[] findDataSourceItems(string connectionName, string path, string filter, int access)
        {
            // The access value is passed through unchanged; the doc comment lists 0, 1 and 2.
            return ServiceFacade.Instance.ConvertArrayToOM(service.findDataSourceItems(connectionName, path, filter, access), 
                typeof(DataSourceItem)) as DataSourceItem[];
        }

        #endregion
        /// <summary>
        /// Returns the url to the jar file containing the JDBC driver.
        /// </summary>
        /// <param name="path">The path of the driver file.</param>
        /// <param name="name">The name of the driver file.</param>
        /// <returns>The url of the driver file.</returns>
        public String BuildFullAssemblyName(String path, String name)
        {
            //DataSourceService.ListDataSourceDrivers() returns a path with forward slashes, not backwards slashes
            System.Text.StringBuilder fullName = new System.Text.StringBuilder();
            ConnectionManager connectionManager = ServiceFacade.Instance.Connection;
            fullName.AppendFormat("http://{0}:{1}{2}{3}",
                                  connectionManager.ConfigurationHost,
                                  connectionManager.ConfigurationPort,
                                  path,
                                  name);
            return fullName.ToString();
        }

        /// <summary>
        /// Gets the character characters used around the specified database connection's keywords.
        /// </summary>
        /// <param name="connection">The name of the database connection.</param>
        /// <returns>The string containing the prefix and suffix specified for the Connection's quoted identifiers.</returns>
        public string getQuoteIdentifier(string connection)
        {
            // Bypasses the connection cache and stays in proxy types, because the service needs
            // its own connection structure.
            WebServiceProxies.DataSource.DataSourceConnection connectionStructure = service.getConnectionByName(connection);
            return service.getQuoteIdentifier(connectionStructure);
        }
    }
}
