using Elvizo.IXNEDEX.SAL.AuthorizedServices;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
	/// <summary>
	/// Provides Web Service Widrapping for the Account Web Service.
	/// </summary>
	internal class AccountManager
	{
		private readonly AccountService _service;

		public AccountManager()
		{
			this._service = new AccountService();
		}

		/// <summary>
		/// Returns whatever string array the service gives back; errors pass through unwrapped.
		/// </summary>
		public string[] Authenticate(string user, string password)
		{
			return _service.authenticate(user, password);
		}
	}
}
