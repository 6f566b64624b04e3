using System;
using System.Data;

using log4net;

using Elvizo.IXNEDEX.SAL.Services.Internal;
using Elvizo.IXNEDEX.Core.ExtensionMethods;

namespace Elvizo.IXNEDEX.SAL.Services
{
	/// <summary>
	/// This is the JdbcDataSourceService class which provides the functionality to the Jdbc Datasource Plug-in.
	/// </summary>
	public class JdbcDataSourceService
	{
		/// <summary>
		/// Set once in the constructor; the injecting constructor does not check for null, so a
		/// null manager fails on the first call.
		/// </summary>
		private readonly IJdbcDataSourceManager jdbcDataSourceManager;

        [Obsolete("This method should never be called directly.  Use ServiceFacade.Instance.DataSourceService instead.")]
        public JdbcDataSourceService()
		{
			jdbcDataSourceManager = new JdbcDataSourceManager();
		}

		public JdbcDataSourceService(IJdbcDataSourceManager jdbcDataSourceManager)
		{
			this.jdbcDataSourceManager = jdbcDataSourceManager;
		}
		/// <summary>
		/// Reads the records described by the given reader configuration.
		/// </summary>
		/// <param name="config">The reader configuration.</param>
		/// <returns>DataRow[] Array of all the records as <c>DataRow[]</c>.</returns>
		public WebServiceProxies.JdbcDataSource.DataRow[] ReadJdbcRecords(WebServiceProxies.JdbcDataSource.JdbcDataSourceReaderConfiguration config)
		{
			return jdbcDataSourceManager.ReadJdbcRecords(config);
		}

		/// <summary>
		/// Gets the SQL statement for the given reader configuration.
		/// </summary>
		/// <param name="config">The reader configuration.</param>
		/// <returns>String Returns the SQL Statement as <c>String</c>.</returns>
		public String getSqlStatement(WebServiceProxies.JdbcDataSource.JdbcDataSourceReaderConfiguration config)
		{

			// The SQL text is produced entirely by the manager; this method just passes the
			// configuration along.
			return jdbcDataSourceManager.getSqlStatement(config);
		}

		/// <summary>
		/// <c>createDataSourceEntity</c> is a service that is used to create a <c>Datasource</c> entity
		/// </summary>
		/// <param name="config">The writer configuration.</param>
		/// <returns></returns>
		public System.Int32 createDataSourceEntity(WebServiceProxies.JdbcDataSource.JdbcDataSourceWriterConfiguration config)
		{
			// Returns the manager's Int32 result unchanged.
			return jdbcDataSourceManager.createDataSourceEntity(config);
		}
	}
}
