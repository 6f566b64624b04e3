/*
 * Describes a named connection by id, with the driver it uses and a list of name/value options set
 * for it.
 */
using System.Collections.Generic;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.DataSource
{
    public class DataSourceConnection
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public List<DefinitionProperty> Options { get; set; }

        public DataSourceDriver DataSourceDriver { get; set; }
    }
}
