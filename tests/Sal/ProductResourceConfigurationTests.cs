/*
 * Runs a product resource configuration through create, update and delete on the server and checks
 * the listing before and after. It also checks that DatabaseService, given the same service
 * through a plug-in context, reads the updated values. The test adds and removes its own GAV_Test
 * entry, so the two listed configurations are left as they were.
 */
using System.Linq;
using Common.Applications.DatabaseResource.Databases;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.ProductResourceConfiguration;
using Elvizo.IXNEDEX.SAL;
using Elvizo.IXNEDEX.WebServiceProxies.ProductResourceConfiguration;
using Xunit;
using Configuration = Elvizo.IXNEDEX.WebServiceProxies.ProductResourceConfiguration.ProductResourceConfiguration;

namespace Elvizo.IXNEDEX.Tests.Sal
{
    [Collection("Server")]
    public class ProductResourceConfigurationTests
    {
        private const string Product = "Global Address Validation Coder";
        private const string Module = "GlobalAddressValidation";
        private readonly ServerFixture server;

        public ProductResourceConfigurationTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Builds GAV_Test for the fixed product and module with only the database path property
        /// and a pool size; create and update pass different values so the update can be told
        /// apart.
        /// </summary>
        private static Configuration Make(string path, int maxActive)
        {
            return new Configuration
            {
                id = new productResourceIdentifier { name = "GAV_Test", product = Product, module = Module },
                properties = new[] { new entry { key = "BASE_DB_PATH", value = path } },
                maxActive = maxActive
            };
        }

        [Fact]
        public void ListCreateUpdateDeleteAndTheDatabaseServiceReadsThem()
        {
            server.Login();
            var service = ServiceFacade.Instance.ProductResourceConfigurationService;
            // The first argument is null here and an empty string at the end, and both calls list
            // the configurations for the product and module.
            Assert.Equal(new[] { "GAV_World", "GAV_Europe" }, service.GetConfigurations(null, Product, Module).Select(c => c.id.name));

            service.Create(Make("/tmp/gav", 1));
            // Same name with path /tmp/gav2 and size 3, which the database service must then read
            // instead of /tmp/gav and 1.
            service.Update(Make("/tmp/gav2", 3));
            var context = new HostContext().Add<IProductResourceConfigurationService>(service);
            // DatabaseService finds the configuration service through the context, so it is
            // registered under IProductResourceConfigurationService exactly.
            var database = new DatabaseService(Product, Module, context).GetConfigurations().Single(d => d.Name == "GAV_Test");
            Assert.Equal(3, database.MaxActive);
            Assert.Equal("/tmp/gav2", database.GetPropertyValue("BASE_DB_PATH"));

            // Delete gets only the name, without product or module, and the entry must still be
            // gone afterwards.
            service.Delete(new productResourceIdentifier { name = "GAV_Test" });
            Assert.DoesNotContain(service.GetConfigurations("", Product, Module), c => c.id.name == "GAV_Test");
        }
    }
}
