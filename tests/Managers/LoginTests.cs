/*
 * Drives login and token renewal against the shared server fixture. Two tests hand a script to
 * Ui.Drive, make the blocking call on the test thread, then call the returned delegate and check
 * the values the script captured. The unreachable-server test verifies credentials directly.
 * WebServiceManager.Instance and ServiceFacade.Instance carry the connection from one step to the
 * next.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Managers.Authentication;
using Elvizo.IXNEDEX.Managers.Authentication.Verification;
using Elvizo.IXNEDEX.SAL;
using Elvizo.IXNEDEX.WebServiceProxies;
using Xunit;
using AuthenticationManager = Elvizo.IXNEDEX.Managers.Authentication.AuthenticationManager;

namespace Elvizo.IXNEDEX.Tests.Managers
{
    [Collection("Server")]
    public class LoginTests
    {
        private readonly ServerFixture server;

        public LoginTests(ServerFixture server)
        {
            this.server = server;
        }

        private static AuthenticationVerification Verification()
        {
            // Token verifier first, account verifier second; the unreachable-server test relies on
            // the second one's message.
            return new AuthenticationVerification
            {
                AuthenticationVerifiers = new IAuthenticationVerifier[] { new TokenServiceAuthenticationVerifier(), new AdminAuthenticationVerifier() }
            };
        }

        [Fact]
        public void LoginPanelRefusesAWrongPasswordAndConnectsWithTheRightOne()
        {
            var verification = Verification();
            var manager = new AuthenticationManager(new DialogBasedAuthenticationProvider { AuthenticationVerification = verification });
            string caption = null, results = null, buttonAfterRefusal = null, buttonAfterLogin = null;
            var driver = Ui.Drive(() =>
            {
                var panel = Ui.WaitFor("ConnectionPanel");
                Ui.Submit(panel, "serverComboBox", "127.0.0.1", "portText", server.Port, "userNameText", "admin", "passwordEditor", "wrong");
                var box = Ui.WaitFor("MessageBoxForm");
                caption = box.Text;
                results = verification.ToString();
                Ui.Close(box);
                buttonAfterRefusal = Ui.Text(panel, "connectButton");
                Ui.Submit(panel, "passwordEditor", "admin");
                buttonAfterLogin = Ui.Text(panel, "connectButton");
            });

            // driver() is called only after Authenticate returns, and the values captured by the
            // script are checked after that.
            manager.Authenticate();
            driver();
            Assert.Equal("Authentication", caption);
            Assert.Equal("Log In", buttonAfterRefusal);
            Assert.True(manager.Authenticated);
            // ToString lists the result messages after Results, each followed by a semicolon and a
            // space; here there is the single refusal.
            Assert.Equal("Results The user name or password is not valid.; ", results);
            // After the right password the button reads Loading..., and EndWait must leave no
            // visible ConnectionPanel.
            Assert.Equal("Loading...", buttonAfterLogin);
            Assert.NotNull(manager.AuthenticationToken.Token);
            Assert.Equal(manager.AuthenticationToken.Token, WebServiceManager.Instance.Token);
            Assert.Equal("12.0.1", ServiceFacade.Instance.ServerService.GetServerVersion());

            manager.EndWait();
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Visible && f.GetType().Name == "ConnectionPanel");
        }

        [Fact]
        public void UnreachableServerIsReportedByTheSecondVerifier()
        {
            // Port 0 lets the system choose a free port; stopping the listener leaves that port
            // closed for the check.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string closedPort = ((IPEndPoint)probe.LocalEndpoint).Port.ToString();
            probe.Stop();

            // The token verifier reports nothing when the server is not reached; the account verifier names the port.
            Assert.Equal(new[] { "The server port is not valid or is not available." }, Verify("admin", closedPort));
            Assert.Equal(new[] { "The user name or password is not valid." }, Verify("wrong", server.Port));
        }

        /// <summary>
        /// Verifies as the login panel does: the connection first points at the entered server.
        /// </summary>
        private static string[] Verify(string password, string port)
        {
            var verification = Verification();
            // The connection is pointed at the entered host and port before Verify, as the login
            // panel does.
            verification.AuthenticationToken = new AuthenticationToken("admin", password, "127.0.0.1", port, false);
            WebServiceManager.Instance.Initialize(verification.AuthenticationToken.GetConnectionContext());
            Assert.False(verification.Verify());
            return verification.Results.Select(r => r.Message).ToArray();
        }

        [Fact]
        public void ExpiredTokenAsksForThePasswordAndANewOneRenewsTheToken()
        {
            Verification(); // registers the Bearer authentication module
            WebServiceManager.Instance.Initialize(server.Connection("admin", "admin"));
            // The token obtained here, with its cookie, becomes the connection's credentials for
            // the following service call.
            var expired = ServiceFacade.Instance.TokenService.GetAccessToken(1);
            WebServiceManager.Instance.Initialize(server.Connection("admin", "admin", expired.Token, expired.Cookie));
            Thread.Sleep(10);

            string refusal = null;
            var driver = Ui.Drive(() =>
            {
                var form = Ui.WaitFor("SessionExpiredForm");
                Ui.Submit(form, "passwordEditor", "wrong");
                var box = Ui.WaitFor("MessageBoxForm");
                refusal = box.Text;
                Ui.Close(box);
                Ui.Submit(form, "passwordEditor", "admin");
            });
            // This call runs with that token. The script answers SessionExpiredForm first with a
            // wrong password and then the right one, and the call must end with a new, non-null
            // token.
            Assert.Equal("12.0.1", ServiceFacade.Instance.ServerService.GetServerVersion());
            driver();
            Assert.Equal("Authentication", refusal);
            Assert.NotEqual(expired.Token, WebServiceManager.Instance.Token);
            Assert.NotNull(WebServiceManager.Instance.Token);
        }
    }
}
