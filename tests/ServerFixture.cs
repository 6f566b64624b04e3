using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Elvizo.IXNEDEX.Core;
using Elvizo.IXNEDEX.SAL;
using Elvizo.IXNEDEX.SAL.Services;
using Elvizo.IXNEDEX.WebServiceProxies;
using Xunit;

namespace Elvizo.IXNEDEX.Tests
{
    /// <summary>
    /// Starts the server stand-in (stubs/Server) on a free loopback port and stops it after the tests.
    /// The connection and the services are process-wide (WebServiceManager, ServiceFacade), so every
    /// test that talks to the server joins the "Server" collection and logs in first.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        private readonly Process process;

        public ServerFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port.ToString();
            probe.Stop();

            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Server.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --port " + Port + " --token-ttl 600")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            string line = process.StandardOutput.ReadLine();
            if (line == null || !line.StartsWith("Listening"))
                throw new InvalidOperationException("The server stand-in did not start: " + line);
        }

        public string Port { get; private set; }

        /// <summary>
        /// The connection context the login dialog hands to WebServiceManager.
        /// </summary>
        public Context Connection(string user, string password, string token = null, string cookie = null)
        {
            return new Context
            {
                [ContextKeys.CONNECTION_SERVER] = "127.0.0.1",
                [ContextKeys.CONNECTION_PORT] = Port,
                [ContextKeys.CONNECTION_USERNAME] = user,
                [ContextKeys.CONNECTION_PASSWORD] = password,
                [ContextKeys.CONNECTION_TOKEN] = token,
                [ContextKeys.CONNECTION_COOKIE] = cookie,
                [ContextKeys.CONNECTION_SECURE] = false
            };
        }

        /// <summary>
        /// Logs in as the token verifier does: fetch a token with the user's credentials, then keep it.
        /// </summary>
        public AccessToken Login(string user = "admin", string password = "admin")
        {
            WebServiceManager.Instance.Initialize(Connection(user, password));
            AccessToken token = ServiceFacade.Instance.TokenService.GetAccessToken(0);
            WebServiceManager.Instance.Initialize(Connection(user, password, token.Token, token.Cookie));
            return token;
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.Dispose();
        }
    }

    [CollectionDefinition("Server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
