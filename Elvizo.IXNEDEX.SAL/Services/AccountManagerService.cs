/*
 * Forwards authentication to one AccountManager created along with the service and returns its
 * string array result unchanged.
 */
using System;

using log4net;

using Elvizo.IXNEDEX.SAL.Services.Internal;
using Elvizo.IXNEDEX.Core.ExtensionMethods;

namespace Elvizo.IXNEDEX.SAL.Services
{
    public class AccountManagerService : IAccountManagerService
    {
        private AccountManager _accountManager = new AccountManager();

        /// <summary>
        /// Does nothing; the service needs no setup beyond its field initializer.
        /// </summary>
        public void Initialize()
        {
        }

        public String[] Authenticate(String user, String password)
        {
            return this._accountManager.Authenticate(user, password);
        }
    }
}
