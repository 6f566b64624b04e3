using Elvizo.IXNEDEX.Core;

namespace Elvizo.IXNEDEX.WebServiceProxies
{
    /// <summary>
    /// The connection a login sets: server, port, user, password, secure flag, token and cookie.
    /// Every request to the server is built from this one state.
    /// </summary>
    public class WebServiceManager
    {
        private static readonly WebServiceManager instance = new WebServiceManager();

        public static WebServiceManager Instance { get { return instance; } }

        public string Host { get; private set; }
        public string Port { get; private set; }
        public string UserName { get; private set; }
        public string Password { get; private set; }
        public string Token { get; private set; }
        public string Cookie { get; private set; }
        public bool SecureConnection { get; private set; }

        /// <summary>
        /// Replaces the whole state from the context's connection keys; an empty context forgets the connection.
        /// </summary>
        public void Initialize(Context context)
        {
            lock (this)
            {
                Host = context[ContextKeys.CONNECTION_SERVER] as string;
                Port = context[ContextKeys.CONNECTION_PORT] as string;
                UserName = context[ContextKeys.CONNECTION_USERNAME] as string;
                Password = context[ContextKeys.CONNECTION_PASSWORD] as string;
                Token = context[ContextKeys.CONNECTION_TOKEN] as string;
                Cookie = context[ContextKeys.CONNECTION_COOKIE] as string;
                SecureConnection = context[ContextKeys.CONNECTION_SECURE] as bool? ?? false;
            }
        }
    }
}
