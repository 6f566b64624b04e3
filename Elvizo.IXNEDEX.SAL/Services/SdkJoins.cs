/*
 * Attaches the plug-in SDK's security and product resource configuration interfaces to the SAL
 * services, and copies configurations into the SDK's own types for callers that reach the service
 * through the SDK interface.
 */
using System.Linq;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.Security;
using Sdk = Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.ProductResourceConfiguration;

namespace Elvizo.IXNEDEX.SAL.Services
{
    // The plug-in SDK's service interfaces, served by the SAL services.

    public partial class AclService : ISecurityService
    {
    }

    public partial class ProductResourceConfigurationService : Sdk.IProductResourceConfigurationService
    {
        /// <summary>
        /// The server's configurations copied into the SDK's types.
        /// </summary>
        Sdk.ProductResourceConfiguration[] Sdk.IProductResourceConfigurationService.GetConfigurations(string serverId, string product, string module)
        {
            // Inside an explicit interface implementation this simple name resolves to the class's
            // own GetConfigurations, not back to this method, so there is no recursion.
            var configurations = GetConfigurations(serverId, product, module);
            if (configurations == null)
                return new Sdk.ProductResourceConfiguration[0];
            // Each configuration becomes a new SDK object: a null id or property list stays null,
            // and maxActive is copied unchanged.
            return configurations.Select(c => new Sdk.ProductResourceConfiguration
            {
                Id = c.id == null ? null : new Sdk.ProductResourceIdentifier { Module = c.id.module, Name = c.id.name, Product = c.id.product },
                Properties = c.properties == null ? null : c.properties.Select(p => new Sdk.ProductResourceConfigurationEntry { Key = p.key, Value = p.value }).ToArray(),
                MaxActive = c.maxActive
            }).ToArray();
        }
    }
}
