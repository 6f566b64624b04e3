using System;
using System.Net;
using System.Text;
using System.Web.Services.Protocols;

using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.WebServiceProxies;
using Elvizo.IXNEDEX.WebServiceProxies.Protocols;

namespace Elvizo.IXNEDEX.SAL
{
    /// <summary>
    /// The server gateways a proxy can be bound to. Both are served by the connected host and port.
    /// </summary>
    public enum GatewayType
    {
        Runtime,
        Platform
    }

    /// <summary>
    /// Builds URLs and prepares requests from the connection WebServiceManager holds. It is also the
    /// host's web-service initialiser for the plug-ins' own proxies.
    /// </summary>
    public class ConnectionManager : IWebServiceInitializer, IRuntimeWebServiceInitializer
    {
        private IWebRequestCreate factory;

        public ConnectionManager()
        {
            // Every http(s) request of the process passes here, so that WebClient, the proxies and
            // plain requests to the server all carry the connection's credentials.
            Creator creator = new Creator(this);
            WebRequest.RegisterPrefix("http://", creator);
            WebRequest.RegisterPrefix("https://", creator);
        }

        private static WebServiceManager State { get { return WebServiceManager.Instance; } }

        /// <summary>
        /// The factory that creates and prepares requests; without one the connection prepares them itself.
        /// </summary>
        public IWebRequestCreate WebRequestFactory { set { factory = value; } }

        public string Token { get { return State.Token; } }

        public string GetUrl(string path)
        {
            return (State.SecureConnection ? "https" : "http") + "://" + State.Host + ":" + State.Port + path;
        }

        /// <summary>
        /// Adds the token, the cookie and the user's credentials to a request for the connected server.
        /// </summary>
        public void InitWebRequest(WebRequest request)
        {
            Uri uri = request.RequestUri;
            if (!string.Equals(uri.Host, State.Host, StringComparison.OrdinalIgnoreCase) || uri.Port.ToString() != State.Port)
                return;
            if (!string.IsNullOrEmpty(State.Token))
                request.Headers[HttpRequestHeader.Authorization] = "Bearer " + State.Token;
            else if (!string.IsNullOrEmpty(State.UserName))
                // Sent up front: while an authentication module renews the session (the token request
                // of the expiry dialog), no other request's challenge can be answered.
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(State.UserName + ":" + State.Password));
            if (!string.IsNullOrEmpty(State.Cookie))
                request.Headers[HttpRequestHeader.Cookie] = State.Cookie;
            request.Credentials = Credentials;
        }

        /// <summary>
        /// Binds a proxy to a gateway and path. Proxies of this project take the URL and credentials
        /// afresh on each call, so a proxy built before the login follows the current connection.
        /// </summary>
        public void InitWebClient(WebClientProtocol proxy, GatewayType gateway, string path)
        {
            SoapProxy soap = proxy as SoapProxy;
            if (soap != null)
                soap.Binder = p => Bind(p, path);
            else
                Bind(proxy, path);
        }

        private void Bind(WebClientProtocol proxy, string path)
        {
            proxy.Url = GetUrl(path);
            proxy.Credentials = Credentials;
        }

        private static ICredentials Credentials
        {
            get { return new NetworkCredential(State.UserName ?? string.Empty, State.Password ?? string.Empty); }
        }

        void IWebServiceInitializer.Initialize(WebClientProtocol webClientProtocol, string path)
        {
            InitWebClient(webClientProtocol, GatewayType.Platform, path);
        }

        void IWebServiceInitializer.Initialize(WebClientProtocol webClientProtocol, string path, IPlugInContext context)
        {
            InitWebClient(webClientProtocol, GatewayType.Platform, path);
        }

        void IRuntimeWebServiceInitializer.Initialize(WebClientProtocol webClientProtocol, string path)
        {
            InitWebClient(webClientProtocol, GatewayType.Runtime, path);
        }

        void IRuntimeWebServiceInitializer.Initialize(WebClientProtocol webClientProtocol, string path, IPlugInContext context)
        {
            InitWebClient(webClientProtocol, GatewayType.Runtime, path);
        }

        private class Creator : IWebRequestCreate
        {
            private readonly ConnectionManager connection;

            public Creator(ConnectionManager connection)
            {
                this.connection = connection;
            }

            public WebRequest Create(Uri uri)
            {
                IWebRequestCreate current = connection.factory;
                if (current != null)
                    return current.Create(uri);
                WebRequest request = WebRequest.CreateDefault(uri);
                connection.InitWebRequest(request);
                return request;
            }
        }
    }
}
