using System;
using System.Net;
using Elvizo.IXNEDEX.Core;
using Elvizo.IXNEDEX.Managers.Properties;

namespace Elvizo.IXNEDEX.Managers.Authentication
{
    /// <summary>
    /// Represents the authentication data, either before or after the authentication has taken place.
    /// </summary>
    public class AuthenticationToken
    {
        ///<summary>
        /// Returns the default port.
        /// </summary>
        public static string
            DefaultPort
        {
            // Used when only credentials are given.
            get { return "8080"; }
        }

        /// <summary>
        /// Returns the default host name.
        /// </summary>
        public static string
        DefaultHostName
        {
            // Defaults to the local machine, so the two-argument constructor targets a server on
            // this host.
            get { return Dns.GetHostName(); }
        }

        private string username;
        private string password;
        private string hostname;
        private string port;
        private bool secureConnection;

        /// <summary>
        /// C-tor for Authentication Token.
        /// </summary>
        /// <param name="username">User name.</param>
        /// <param name="password">Password.</param>
        public AuthenticationToken(string username, string password)
            : this(username, password, DefaultHostName, DefaultPort, false)
        {
        }

        /// <summary>
        /// Creates a new instance of token.
        /// </summary>
        /// <param name="username">Username.</param>
        /// <param name="password">Password.</param>
        /// <param name="hostname">Hostname/ip address.</param>
        /// <param name="port">Port.</param>
        /// <param name="secureConnection">Whether or not this use The secureConnection port.</param>
        public AuthenticationToken(string username, string password, string hostname, string port, bool secureConnection)
            : this(username, password, hostname, port, secureConnection, null, null)
        {
        }

        /// <summary>
        /// Creates a new instance of token.
        /// </summary>
        /// <param name="username">Username.</param>
        /// <param name="password">Password.</param>
        /// <param name="hostname">Hostname/ip address.</param>
        /// <param name="port">Port.</param>
        /// <param name="secureConnection">Whether or not this use The secureConnection port.</param>
        /// <param name="cookie">Cookie.</param>
        /// <param name="token">Token.</param>
        public AuthenticationToken(string username, string password, string hostname, string port, bool secureConnection, string cookie, string token)
        {
            // The parameter name reported is "host", which differs from the argument name.
            if (string.IsNullOrEmpty(hostname))
            {
                throw new ArgumentNullException("host");
            }
            if (string.IsNullOrEmpty(port))
            {
                throw new ArgumentNullException("port");
            }
            this.username = username;
            this.password = password;
            // Cookie and token may be null. They are set later after sign-in.
            this.Cookie = cookie;
            this.Token = token;
            this.hostname = hostname;
            this.port = port;
            this.secureConnection = secureConnection;
        }

        /// <summary>
        /// Copy constructor for the AuthenticationToken.
        /// </summary>
        /// <param name="token">Token instance to copy.</param>
        /// <exception cref="ArgumentNullException">Thrown if the token is null. The reason for this is that its data is used when this class is being constructed.</exception>
        public AuthenticationToken(AuthenticationToken token)
        {
            if (token == null)
            {
                throw new ArgumentNullException("token");
            }
            // Copies the fields one by one. The strings are shared references, which is harmless
            // because strings are immutable.
            this.username = token.username;
            this.password = token.password;
            this.Cookie = token.Cookie;
            this.Token = token.Token;
            this.hostname = token.hostname;
            this.port = token.port;
            this.secureConnection = token.secureConnection;
        }

        /// <summary>
        /// Returns the connection data.
        /// </summary>
        /// <returns></returns>
        public Context GetConnectionContext()
        {
            // These key names are what WebServiceManager.Initialize receives. Secure is boxed as a
            // bool, while all other values are strings or null.
            var context = new Context
            {
                ["Connection.Server"] = hostname,
                ["Connection.Port"] = port,
                ["Connection.UserName"] = username,
                ["Connection.Password"] = password,
                ["Connection.Cookie"] = Cookie,
                ["Connection.Token"] = Token,
                ["Connection.Secure"] = secureConnection
            };
            return context;
        }

        /// <summary>
        /// Returns a string of the mauthentication token.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Masks user name and host with asterisks so the token can be logged. Only the port
            // and secure flag are shown.
            return string.Format(Resources.AuthenticationTokenString, "******", "******", port, secureConnection);
        }

        /// <summary>
        /// This method isn't implemented but returns false always.
        /// Gets whether the current instance is authenticated.
        /// </summary>
        /// <value><c>true</c> if this instance is authenticated; otherwise, <c>false</c>.</value>
        /// 
        public bool IsAuthenticated
        {
            // Always false regardless of state. Use AuthenticationManager.Authenticated instead.
            get { return false; }
        }

        /// <summary>
        /// Gets the username of the current instance.
        /// </summary>
        /// <value>The username.</value>
        public string Username
        {
            get { return username; }
        }

        /// <summary>
        /// Gets the password.
        /// </summary>
        /// <value>The password.</value>
        public string Password
        {
            get { return password; }
        }

        /// <summary>
        /// Gets and sets the cookie of the current instance.
        /// </summary>
        /// <value>The cookie.</value>
        public string Cookie { get; set; }

        /// <summary>
        /// Gets and sets the token of the current instance.
        /// </summary>
        /// <value>The token.</value>
        public string Token { get; set; }

        /// <summary>
        /// Gets the hostname.
        /// </summary>
        /// <value>The hostname.</value>
        public string Hostname
        {
            get { return hostname; }
        }

        /// <summary>
        /// Gets the port.
        /// </summary>
        /// <value>The port.</value>
        public string Port
        {
            get { return port; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is a secure connection.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is secure connection; otherwise, <c>false</c>.
        /// </value>
        public bool SecureConnection
        {
            get { return secureConnection; }
        }
    }
}
