/*
 * Identifies a product resource by product, module and name strings.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.ProductResourceConfiguration
{
    public class ProductResourceIdentifier
    {
        public string Module { get; set; }

        public string Name { get; set; }

        public string Product { get; set; }
    }
}
