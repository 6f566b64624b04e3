using Elvizo.IXNEDEX.SAL.AuthorizedServices;
using Elvizo.IXNEDEX.WebServiceProxies.JdbcDataSource;
using System;
using System.Linq;
using System.Text;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
    /// <summary>
    /// Provides methods to query a JDBC data source for records.
    /// </summary>
    internal class JdbcDataSourceManager : IJdbcDataSourceManager
    {
        /// <summary>
        /// The authorized JDBC data source service.
        /// </summary>
        private readonly JdbcDataSourceService service;

        #region constructors

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public JdbcDataSourceManager()
	    {
		// Each manager owns its own service instance, so the proxy and whatever connection state
		// it holds are per manager, not shared across managers.
		service=new JdbcDataSourceService();
	    }

        #endregion

        /// <summary>
        /// Reads records from a JDBC data source.
        /// </summary>
        /// <param name="config">The JDBC reader configuration containing the requirements for connecting to and querying a JDBC data source.</param>
        /// <returns>An array of records from the JDBC data source corresponding to the specified configuration.</returns>
        public DataRow[] ReadJdbcRecords(JdbcDataSourceReaderConfiguration config)
        {
            // The configuration is passed to the service unchanged; no conversion to or from the
            // client object model happens here.
            return service.readJdbcRecords(config);
        }

        /// <summary>
        /// Returns the url to the jar file containing the JDBC driver.
        /// </summary>
        /// <param name="path">The path of the driver file.</param>
        /// <param name="name">The name of the driver file.</param>
        /// <returns>The url of the driver file.</returns>
        public String BuildFullAssemblyName(String path, String name)
        {
            //DataSourceService.ListDataSourceDrivers() returns a path with forward slashes, not backwards slashes
            StringBuilder fullName = new StringBuilder();
            ConnectionManager connectionManager = ServiceFacade.Instance.Connection;
            fullName.AppendFormat("http://{0}:{1}{2}{3}",
                                  connectionManager.ConfigurationHost,
                                  connectionManager.ConfigurationPort,
                                  path,
                                  name);
            return fullName.ToString();
        }

        /// <summary>
        /// Gets the sql statement associated with a database stage.
        /// </summary>
        /// <param name="config">The JDBC reader configuration containing the sql statement</param>
        /// <returns>The sql statement.</returns>
        public string getSqlStatement(JdbcDataSourceReaderConfiguration config)
        {
            return service.getSQLStatement(config);
        }

        /// <summary>
        /// Returns the service's integer result as is; its meaning is defined by the service.
        /// </summary>
        public int createDataSourceEntity(JdbcDataSourceWriterConfiguration config)
        {
            return service.createDataSourceEntity(config);
        }
    }
}
