/*
 * Holds JDBC write settings on top of the inherited field list: target entity and endpoint, output
 * mode, batch and progress thresholds, and flags to truncate or drop the table.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.DataSource
{
    public class JdbcDataSourceWriterConfiguration : DataSourceConfiguration
    {
        /// <summary>
        /// Values for OutputMode: insert is 0, update 1, upsert 2 and create 3.
        /// </summary>
        public static int INSERT_MODE = 0;
        public static int UPDATE_MODE = 1;
        public static int UPSERT_MODE = 2;
        public static int CREATE_MODE = 3;
        /// <summary>
        /// Defaults for the thresholds and table flags. The class itself does not apply them, so a
        /// new instance has zeros and false until a caller sets them.
        /// </summary>
        public static int DEFAULT_BATCH_COMMIT_THRESHOLD = 100;
        public static int DEFAULT_PROGRESS_THRESHOLD = 1000;
        public static bool DEFAULT_TRUNCATE_TABLE = false;
        public static bool DEFAULT_DROP_TABLE = false;

        public string DataSourceConnectionName { get; set; }

        public string DatabaseEntity { get; set; }

        public int DatabaseEntityType { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }

        public string Protocol { get; set; }

        public string WhereClause { get; set; }

        public string SQLStatement { get; set; }

        public int OutputMode { get; set; }

        public int ProgressThreshold { get; set; }

        public long BatchCommitThreshold { get; set; }

        public int CommitBatchCount { get; set; }

        public bool TruncateTable { get; set; }

        public bool DropTable { get; set; }
    }
}
