/*
 * Checks the server's version strings, its single remote server descriptor and the remote
 * connection test. It also checks the list of runtime service products, all read after logging in.
 */
using Elvizo.IXNEDEX.SAL;
using Elvizo.IXNEDEX.SAL.AuthorizedServices;
using Elvizo.IXNEDEX.SAL.Services;
using Xunit;

namespace Elvizo.IXNEDEX.Tests.Sal
{
    [Collection("Server")]
    public class ServerInformationTests
    {
        private readonly ServerFixture server;

        public ServerInformationTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void VersionsAndRemoteServers()
        {
            server.Login();
            var service = ServiceFacade.Instance.ServerService;
            Assert.Equal("12.0.1", service.GetServerVersion());
            Assert.Equal("12.0 SP1", service.GetServerDisplayVersion());
            // Assert.Single also fails if the server reports more or fewer than one remote server.
            var remote = Assert.Single(service.listRemoteServerDescriptors());
            Assert.Equal("remote1", remote.ID);
            Assert.Equal("east", remote.Name);
            Assert.Equal("12.0.0", remote.Version);

            // Testing a known remote server returns normally; an unknown name throws a
            // ServerServiceException whose message names it.
            service.testRemoteServerByName("east");
            var e = Assert.Throws<ServerServiceException>(() => service.testRemoteServerByName("west"));
            Assert.Contains("west", e.Message);
        }

        [Fact]
        public void ServiceProductList()
        {
            server.Login();
            // Created directly after Login rather than taken from the facade, and expected to
            // return the two products in this order.
            var services = new RuntimeServiceProductService().getServices();
            Assert.Equal(new[] { "ValidateAddressGlobal", "GlobalTypeAhead" }, System.Array.ConvertAll(services, s => s.name));
        }
    }
}
