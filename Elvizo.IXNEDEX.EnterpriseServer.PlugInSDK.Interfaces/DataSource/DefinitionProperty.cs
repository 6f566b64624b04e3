/*
 * A name/value string pair, used as the option type for connections.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.DataSource
{
    public class DefinitionProperty
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
