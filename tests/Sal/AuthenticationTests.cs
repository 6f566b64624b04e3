/*
 * Exercises login against the test server. A right password authenticates and yields a bearer
 * token and a JSESSIONID cookie, and both are attached to requests built from the facade's
 * connection. Once the token is held, a wrong password no longer matters. A wrong password without
 * a token fails with HTTP 401, both for authenticate and for fetching a token.
 */
using System.Net;
using Elvizo.IXNEDEX.SAL;
using Elvizo.IXNEDEX.WebServiceProxies;
using Xunit;

namespace Elvizo.IXNEDEX.Tests.Sal
{
    [Collection("Server")]
    public class AuthenticationTests
    {
        private readonly ServerFixture server;

        public AuthenticationTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void GoodPasswordGivesATokenAndCookieThatLaterRequestsCarry()
        {
            WebServiceManager.Instance.Initialize(server.Connection("admin", "admin"));
            // Authenticate gets the same credentials the connection was initialised with, and its
            // reply must mention the user name.
            Assert.Contains("admin", ServiceFacade.Instance.AccountService.Authenticate("admin", "admin"));

            var token = server.Login();
            Assert.StartsWith("JSESSIONID=", token.Cookie);
            // A request only created, never sent, already carries the Authorization and Cookie
            // headers, so the connection adds them when the request is built.
            var request = WebRequest.Create(ServiceFacade.Instance.Connection.GetUrl("/help"));
            Assert.Equal("Bearer " + token.Token, request.Headers[HttpRequestHeader.Authorization]);
            Assert.Equal(token.Cookie, request.Headers[HttpRequestHeader.Cookie]);

            // The token alone admits the call, whatever the password says now.
            WebServiceManager.Instance.Initialize(server.Connection("admin", "wrong", token.Token, token.Cookie));
            Assert.Equal("12.0.1", ServiceFacade.Instance.ServerService.GetServerVersion());
        }

        [Fact]
        public void BadPasswordIsRefusedWith401()
        {
            WebServiceManager.Instance.Initialize(server.Connection("admin", "wrong"));
            // This connection holds no token, so both calls reach the server with just the wrong
            // password and must fail.
            var e = Assert.Throws<WebException>(() => ServiceFacade.Instance.AccountService.Authenticate("admin", "wrong"));
            Assert.Contains("401", e.Message);
            e = Assert.Throws<WebException>(() => ServiceFacade.Instance.TokenService.GetAccessToken(0));
            Assert.Contains("401", e.Message);
        }
    }
}
