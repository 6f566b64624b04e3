using Elvizo.IXNEDEX.WebServiceProxies.ProductResourceConfiguration;
using Elvizo.IXNEDEX.SAL.Services.Internal;

namespace Elvizo.IXNEDEX.SAL.Services
{
    /// <summary>
    /// This service communicates with the File Server that hosts Management Console Services in order to manage persisted 
    /// ProductResourceConfigurations.  Instances of this service are intended to only be instantiated by and used by the ServiceFacade in order
    /// to provide Just-in-Time connections.  Each time an instance of this class is instantiated by the ServiceFacade it operates off 
    /// of the most recently updated File Service Connection in order to ensure communications remain "live".
    /// </summary>
    public partial class ProductResourceConfigurationService
    {
        /// <summary>
        /// This is a collaborator delegate that performs the operations that are exposed by this service interface.
        /// </summary>
        private readonly ProductResourceConfigurationManager ConfigurationManager;

        /// <summary>
        /// Constructs a new instance of this service and initializes it with default data.
        /// </summary>
        public ProductResourceConfigurationService()
        {
            // Each service instance owns its own manager, so a new instance picks up whatever
            // connection the manager sees when it is created.
            this.ConfigurationManager = new ProductResourceConfigurationManager();
        }

        /// <summary>
        /// This operation will create the provided ProductResourceConfiguration.
        /// </summary>
        /// <param name="configuration">This is the ProductResourceConfiguration to be created</param>
        public void Create(ProductResourceConfiguration configuration)
        {
            this.ConfigurationManager.Create(configuration);
        }

        /// <summary>
        /// This operation will update the provided ProductResourceConfiguration.
        /// </summary>
        /// <param name="configuration">This is the ProductResourceConfiguration to be updated</param>
        public void Update(ProductResourceConfiguration configuration)
        {
            this.ConfigurationManager.Update(configuration);
        }

        /// <summary>
        /// This operation will delete the ProductResourceConfiguration in the hosting File Server's persistent repository that 
        /// is associated with the ProductResourceConfiguration with the uniquely identifying attributes
        /// within this object's state have been matched to an ProductResourceConfiguration that is managed by the 
        /// File Server that is the subject of this service interface.  
        /// The process for locating the proper ProductResourceConfiguration to be removed is as follows:
        /// 1)	The Identifier field's name attribute will be used to uniquely identify the ProductResourceConfiguration to be removed.  
        /// If the Identifier.name does not match the name of any ProductResourceConfiguration within the persistent 
        /// repository then step #2 will be executed.
        /// 2)	The ProductResourceConfiguration will removed from the persistent repository.
        /// At all steps throughout this process if any of the above steps fail to execute as defined a resultant
        /// ProductResourceConfigurationServiceException will be thrown with a message explaining the cause of the failure.
        /// </summary>
        /// <param name="id">The ProductResourceConfiguration identifier to base the delete upon.</param>
        public void Delete(productResourceIdentifier id)
        {
            this.ConfigurationManager.Delete(id);
        }

        /// <summary>
        /// This operation will return an array of productResourceConfiguration entries representing ALL
        /// ProductResourceConfigurations stored in the Management Console Service's database.
        /// </summary>
        /// <returns>This returns an array of strings that each reflect the name of an ProductResourceConfiguration that is 
        /// defined within the respective FileServerService that defines this service.</returns>
        public ProductResourceConfiguration[] GetConfigurations(string serverId, string product, string module)
        {
            // The filter arguments are passed through unchanged. Any treatment of null or empty
            // values is left to the manager.
            return this.ConfigurationManager.GetConfigurations(serverId, product, module);
        }
    }
}
