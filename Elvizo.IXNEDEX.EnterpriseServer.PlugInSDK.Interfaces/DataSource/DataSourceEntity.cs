/*
 * Extends an entity reference (name and type) with the fields the entity contains.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.DataSource
{
    public class DataSourceEntity : DataSourceEntityRef
    {
        public Field[] Fields { get; set; }
    }
}
