/*
 * Adds JDBC source settings to the paged, sortable reader configuration: connection name, entity,
 * endpoint, and a where clause or SQL statement.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.DataSource
{
    public class JdbcDataSourceReaderConfiguration : DataSourceReaderConfiguration
    {
        /// <summary>
        /// DatabaseEntityType value that marks a stored procedure entity.
        /// </summary>
        public static int STORED_PROCEDURE_ENTITY_TYPE = 2;

        public string DataSourceConnectionName { get; set; }

        public string DatabaseEntity { get; set; }

        public int DatabaseEntityType { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }

        public string Protocol { get; set; }

        public string WhereClause { get; set; }

        public string SQLStatement { get; set; }
    }
}
