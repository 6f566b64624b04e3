using Elvizo.IXNEDEX.Managers.Authentication;
using Elvizo.IXNEDEX.WebServiceProxies;
using log4net;

namespace Elvizo.IXNEDEX.Managers
{
	/// <summary>
	/// Handles authentication using the IXNEDEX bootstrap.
	/// </summary>
	public class BootstrapAuthenticationManager : IAuthenticationManager
	{
		#region log vars

		private static readonly ILog log = LogManager.GetLogger(typeof(BootstrapAuthenticationManager));

		#endregion

		#region public properties

		public IAuthenticationProvider AuthenticationProvider { get; set; }

		public AuthenticationToken AuthenticationToken { get; private set; }

		public bool Authenticated { get; private set; }

		public string Username { get; set; }

		public string Password { get; set; }

		public string Cookie { get; set; }

		public string Token { get; set; }

		public string Host { get; set; }

		public string Port { get; set; }

		public bool SecureConnection { get; set; }

		#endregion

		#region public methods

		/// <summary>
		/// Use the given AuthenticationProvider to get the AuthenticationToken. If no provider is set, a programmatic provider
		/// is built from the connection properties of this manager.
		/// </summary>
		public void Authenticate()
		{
			// Without an injected provider, one is built from the connection properties, so they
			// must be set before this call. The built provider is kept afterwards, so later
			// changes to those properties are not used.
			if( AuthenticationProvider == null)
			{
				log.Debug( "constructing auth provider" );
				AuthenticationToken = new AuthenticationToken( Username, Password, Host, Port, SecureConnection, Cookie, Token);
				AuthenticationProvider = new ProgrammaticProvider( AuthenticationToken );
				log.Debug( "auth provider constructed" );

			}
			// The token is always replaced by the provider's result. A null result skips web
			// service setup and leaves Authenticated as it was.
			AuthenticationToken = AuthenticationProvider.GetAuthentication();
			if (AuthenticationToken != null)
			{
					// Web services are initialized from the token's connection context before the
					// manager reports itself authenticated.
					WebServiceManager.Instance.Initialize(AuthenticationToken.GetConnectionContext());

					Authenticated = true;

					if (log.IsDebugEnabled)
						log.Debug(string.Format("Authenticated: {0}", AuthenticationToken));
			}
		}

		#endregion

	}
}
