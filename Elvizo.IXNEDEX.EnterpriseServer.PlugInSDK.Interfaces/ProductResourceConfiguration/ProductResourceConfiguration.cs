/*
 * Configures a product resource by its identifier, with key/value properties and a MaxActive
 * count.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.ProductResourceConfiguration
{
    public class ProductResourceConfiguration
    {
        public ProductResourceIdentifier Id { get; set; }

        public ProductResourceConfigurationEntry[] Properties { get; set; }

        public int MaxActive { get; set; }
    }
}
