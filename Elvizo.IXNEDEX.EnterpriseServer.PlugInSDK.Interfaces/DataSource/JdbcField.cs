/*
 * Extends a field with JDBC column details: source name, primary key and required flags, a
 * supported flag, width and parent name.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.DataSource
{
    public class JdbcField : Field
    {
        public string JdbcName { get; set; }

        public bool PrimaryKey { get; set; }

        public bool Required { get; set; }

        public bool Supported { get; set; }

        public int Width { get; set; }

        public string ParentName { get; set; }
    }
}
