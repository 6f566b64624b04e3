/*
 * One string key and value among a product resource's properties.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.ProductResourceConfiguration
{
    public class ProductResourceConfigurationEntry
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
