using Elvizo.IXNEDEX.SAL.AuthorizedServices;
using Elvizo.IXNEDEX.WebServiceProxies.ProductResourceConfiguration;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
    /// <summary>
    /// A component that provides operations for managing configurations.
    /// </summary>
    internal class ProductResourceConfigurationManager
    {
        /// <summary>
        /// Configurations pass through as web service proxy types; unlike most managers, no object
        /// model conversion is applied.
        /// </summary>
        private readonly ProductResourceConfigurationManagerService Service;

        /// <summary>
        /// Creates a new instance of the <see cref="ProductResourceConfigurationManager"/> class.
        /// </summary>
        public ProductResourceConfigurationManager()
        {
            Service = new ProductResourceConfigurationManagerService();
        }

        /// <summary>
        /// Creates a configuration.
        /// </summary>
        /// <param name="configuration">the configuration to create</param>
        public void Create(ProductResourceConfiguration configuration)
        {
            Service.create(configuration);
        }

        /// <summary>
        /// Updates a configuration.
        /// </summary>
        /// <param name="configuration">the configuration to update</param>
        public void Update(ProductResourceConfiguration configuration)
        {
            Service.update(configuration);
        }

        /// <summary>
        /// Deletes a configuration.
        /// </summary>
        /// <param name="id">the configuration to delete</param>
        public void Delete(productResourceIdentifier id)
        {
            Service.delete(id);
        }

        /// <summary>
        /// Gets the list of configurations based on the given constraints.
        /// </summary>
        /// <param name="serverId">the server id constraint</param>
        /// <param name="product">the product constraint</param>
        /// <param name="module">the module constraint</param>
        /// <returns>the matching configurations</returns>
        public ProductResourceConfiguration[] GetConfigurations(string serverId, string product, string module)
        {
            // Any of the constraints are forwarded as given, so null or empty handling is decided
            // by the service.
            return Service.getRemoteConfigurations(serverId, product, module);
        }
    }
}
