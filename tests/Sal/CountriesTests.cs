/*
 * Checks the country lists that the global address validation plug-in service reads for a product
 * and database pair. It works through a plug-in context that holds only the runtime web service
 * initializer.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.PlugIn.GAV.WebServiceProxies;
using Elvizo.IXNEDEX.SAL;
using Xunit;

namespace Elvizo.IXNEDEX.Tests.Sal
{
    // The countries call the global address validation models make.
    [Collection("Server")]
    public class CountriesTests
    {
        private readonly ServerFixture server;

        public CountriesTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void CountriesConfiguredForAProductAndDatabase()
        {
            server.Login();
            // The facade's connection is registered under IRuntimeWebServiceInitializer, the only
            // host service this context offers.
            var context = new HostContext().Add<IRuntimeWebServiceInitializer>(ServiceFacade.Instance.Connection);
            var countries = new GlobalConfiguredCountriesSvc(context).getCountriesList("GAV", "GAV_World");
            Assert.Equal(4, countries.Count);
            Assert.Equal("GERMANY", countries["DEU"]);
            // A product and database pair with nothing configured must give an empty map, not
            // null.
            Assert.Empty(new GlobalConfiguredCountriesSvc(context).getCountriesList("GTA", "GAV_US"));
        }
    }
}
