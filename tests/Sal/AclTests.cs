/*
 * Checks which rights the security service reports for the logged-in user on the shared test
 * server. It also checks that a fresh Login as another user changes the answers straight away.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.Security;
using Elvizo.IXNEDEX.SAL;
using Xunit;

namespace Elvizo.IXNEDEX.Tests.Sal
{
    [Collection("Server")]
    public class AclTests
    {
        private readonly ServerFixture server;

        public AclTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void PermissionsOfTheLoggedInUser()
        {
            // The service is fetched once and is still used after the second Login, so its answers
            // follow whichever connection Login last set up.
            ISecurityService security = ServiceFacade.Instance.AclService;
            server.Login("designer", "designer");
            Assert.True(security.HasDefaultOrOverridePermission("Dataflow", (int)PermissionEnum.Read));
            Assert.False(security.HasDefaultOrOverridePermission("Dataflow", (int)PermissionEnum.Write));
            // Read and Write are combined as flags into one int, and the grant on flow1 must cover
            // both bits even though the default for Dataflow denies Write.
            Assert.True(security.HasPermission("flow1", "Dataflow", (int)(PermissionEnum.Read | PermissionEnum.Write)));
            Assert.False(security.HasPermission("flow2", "Dataflow", (int)PermissionEnum.Write));

            server.Login();
            // Login with no arguments signs in as admin, who may delete flow2 where designer could
            // not even write it.
            Assert.True(security.HasPermission("flow2", "Dataflow", (int)PermissionEnum.Delete));
        }
    }
}
