using System;
using System.Collections.Generic;
using System.Linq;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.ProductResourceConfiguration;
using log4net;
using Common.Applications.DatabaseResource.Interfaces;

namespace Common.Applications.DatabaseResource.Databases
{
    /// <summary>
    /// Reads the database configurations for one product and module from the server's resource
    /// configuration service.
    /// </summary>
    public class DatabaseService : IDatabaseService
    {
        private readonly string moduleName;
        private readonly string productName;
        private static readonly ILog Log = LogManager.GetLogger(typeof(DatabaseService));

        /// <summary>
        /// Constructor used when the IPlugInContext instance exists
        /// </summary>
        public DatabaseService(string productName, string moduleName, IPlugInContext context)
        {
            this.productName = productName;
            this.moduleName = moduleName;
            ServerId = context.ServerId;
            ProductResourceConfigService = context.GetInterface<IProductResourceConfigurationService>();
        }

        /// <summary>
        /// Constructor to be used if no IPlugInContext instance exists.
        /// </summary>
        public DatabaseService(string productName, string moduleName)
        {
            // ServerId and ProductResourceConfigService stay null here. Until the service is
            // assigned, GetConfigurations returns an empty list.
            this.productName = productName;
            this.moduleName = moduleName;
        }

        public string ServerId { get; set; }

        public IProductResourceConfigurationService ProductResourceConfigService { get; set; }

        public virtual List<IDatabase> GetAllDBProperties()
        {
            return GetConfigurations();
        }

        /// <summary>
        /// Used to create a list of databases of a certain productName.
        /// </summary>
        /// <returns>List of database descriptions of type IDatabase.</returns>
        public virtual List<IDatabase> GetConfigurations()
        {
            // Never returns null. The list is empty when the service, product or module is
            // missing, or when the server call fails.
            var retVal = new List<IDatabase>();
            if (ProductResourceConfigService != null &&
                !string.IsNullOrEmpty(productName) &&
                !string.IsNullOrEmpty(moduleName))
            {
                ProductResourceConfiguration[] result = null;
                // Failures are logged and swallowed, so callers cannot tell a failed call from a
                // server that has no databases.
                try
                {
                    result = ProductResourceConfigService.GetConfigurations(ServerId, productName, moduleName);
                }
                catch (Exception ex)
                {
                    Log.Error(ex.Message, ex);
                }

                if (result != null && result.Length > 0)
                {
                    // The server's order is kept, and DatabaseControl auto-selects the first
                    // entry.
                    retVal.AddRange(result.Select(ConvertToDatabase));
                }
            }
            return retVal;
        }

        /// <summary>
        /// Method to convert a database configuration returned by the server to an IDatabase object.
        /// </summary>
        /// <param name="resource">The ProductResourceConfiguration instance to convert to an IDatabase</param>
        /// <returns>The database configuration that was returned from the server.</returns>
        private IDatabase ConvertToDatabase(ProductResourceConfiguration resource)
        {
            // CreateDatabase lets subclasses supply a derived type that is then filled in the same
            // way.
            var database = CreateDatabase();
            var id = resource.Id;
            var properties = resource.Properties;

            // Without an id, Name stays string.Empty.
            if (id != null)
                database.Name = id.Name;

            database.MaxActive = resource.MaxActive;

            if (properties != null)
            {
                // Empty values are not stored, and a repeated key keeps its last value.
                foreach (var property in properties)
                    database.SetPropertyValue(property.Key, property.Value);
            }

            // Runs last, so overrides see the name, MaxActive and properties that are already set.
            PopulateDatabase(database);
            return database;
        }

        public virtual IDatabase CreateDatabase()
        {
            return new Database();
        }

        public virtual void PopulateDatabase(IDatabase database1)
        {
        }

        public virtual void SaveDatabase(IDatabase database1)
        {
        }
    }
}
