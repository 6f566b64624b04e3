using System;
using log4net;
using Elvizo.IXNEDEX.Managers.Authentication.Exceptions;
using Elvizo.IXNEDEX.Managers.Properties;
using Elvizo.IXNEDEX.Managers.Startup.UI;
using Elvizo.IXNEDEX.WebServiceProxies;

namespace Elvizo.IXNEDEX.Managers.Authentication
{
    /// <summary>
    /// Manages authentication of client credentials against an authentication source.
    /// </summary>
    public class AuthenticationManager : IWaitUI, IAuthenticationManager
    {
        private static readonly ILog log = LogManager.GetLogger(typeof (AuthenticationManager));
        private IAuthenticationProvider authenticationProvider;
        private AuthenticationToken authenticationToken;
        private bool authenticated;
        /// <summary>
        /// Set but never read. Tick does nothing.
        /// </summary>
        private int tickMax;

        /// <summary>
        /// Creates an authentication manager with an associated authentication
        /// provider. The authentication provider is the source from which
        /// the authentication data is obtained and the process by which
        /// the authentication data is authenticated.
        /// </summary>
        /// <param name="authenticationProvider">The authentication provider.</param>
        public AuthenticationManager(IAuthenticationProvider authenticationProvider)
        {
            if (authenticationProvider == null)
            {
                throw new ArgumentNullException("authenticationProvider");
            }

            this.authenticationProvider = authenticationProvider;
        }

        /// <summary>
        /// Gets or sets the authentication provider.
        /// </summary>
        /// <value>The authentication provider.</value>
        /// <exception cref="InvalidOperationException">Thrown when the authentication provider given is a null value via exception if you attempt to set a null provider.</exception>
        public IAuthenticationProvider AuthenticationProvider
        {
            get { return authenticationProvider; }
            set
            {
                if (value == null)
                {
                    throw new InvalidOperationException(Resources.AuthenticationProviderNullErrMsg);
                }
                else
                {
                    this.authenticationProvider = value;
                    // A new provider invalidates any earlier result, so the old token cannot
                    // survive a provider change.
                    authenticated = false;
                    authenticationToken = null;
                    if (log.IsDebugEnabled)
                    {
                        log.Debug(string.Format("New authentication provider set: {0}", authenticationProvider));
                    }
                }
            }
        }

        /// <summary>
        /// Gets the authentication token.
        /// </summary>
        /// <value>The authentication token.</value>
        /// <exception cref="NotAuthenticatedException">Thrown when you try to retrieve a already-defined authentication token before authenticating.</exception>
        public AuthenticationToken AuthenticationToken
        {
            get
            {
                // Callers must check Authenticated first or handle NotAuthenticatedException.
                if (!authenticated)
                {
                    throw new NotAuthenticatedException();
                }
                else
                {
                    return authenticationToken;
                }
            }
        }

        /// <summary>
        /// Indicates whether the authentication manager currently contains
        /// an authentic token.
        /// </summary>
        public bool Authenticated
        {
            get { return authenticated; }
        }

        /// <summary>
        /// Attempts to authenticate the credentials provided by the current
        /// authentication provider.
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown when you attempt to authenticate a null authentication provider.</exception>
        public void Authenticate()
        {
            // The setter rejects null, so this only triggers when the field was never set.
            if (authenticationProvider == null)
            {
                throw new InvalidOperationException(Resources.AuthenticationProviderSetNullErrMsg);
            }

            // A null token leaves the state untouched. A previous successful authentication and
            // its flag remain as they were.
            AuthenticationToken token = authenticationProvider.GetAuthentication();
            if (token != null)
            {
                // The connection is initialized before the flag is set, so an exception here
                // leaves authenticated false.
                WebServiceManager.Instance.Initialize(token.GetConnectionContext());
                authenticationToken = token;
                authenticated = true;
                if (log.IsDebugEnabled)
                {
                    log.Debug(string.Format("Authenticated: {0}", authenticationToken));
                }
            }
        }

        #region IWaitUi implementation

        /// <summary>
        /// Tries to authenticate.
        /// </summary>
        public void BeginWait()
        {
            // The wait UI calls this, so authentication errors propagate to that caller.
            Authenticate();
        }

        /// <summary>
        /// gets and sets the tick m ax
        /// </summary>
        /// <value>The tick max.</value>
        public int TickMax
        {
            set { tickMax = value; }
        }

        /// <summary>
        /// Ticks this instance.
        /// </summary>
        public void Tick()
        {
        }

        /// <summary>
        /// Ends the wait and disposes of the authentication proprer
        /// </summary>
        /// <returns></returns>
        public void EndWait()
        {
            // The provider is disposed but still referenced, so a later Authenticate call uses a
            // disposed provider.
            IDisposable disposable = authenticationProvider as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
        #endregion
    }
}
