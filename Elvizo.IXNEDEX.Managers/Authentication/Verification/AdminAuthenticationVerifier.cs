/*
 * Checks a token by logging in to the account manager service with its user name and password, and
 * turns any failure into a VerifyResult message. Verify needs AuthenticationToken to be set first
 * and rebuilds Results on each call. After a call, Results is empty on success and holds one
 * message on failure.
 */
namespace Elvizo.IXNEDEX.Managers.Authentication.Verification
{
    using System;
    using System.Collections.Generic;
    using System.Net;

    using Elvizo.IXNEDEX.Managers.Properties;
    using Elvizo.IXNEDEX.WebServiceProxies;

    using log4net;
    using Elvizo.IXNEDEX.SAL.Services;
    using Elvizo.IXNEDEX.SAL;

    public class AdminAuthenticationVerifier : IAuthenticationVerifier
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(AdminAuthenticationVerifier));

        private AuthenticationToken authenticationToken;

        #region Implementation of IAuthenticationVerifier
        public AdminAuthenticationVerifier()
        {
            log.Debug("Constructed");
        }

        public AuthenticationToken AuthenticationToken
        {
            get { return this.authenticationToken; }
            set { this.authenticationToken = value; }
        }

        /// <summary>
        /// Creates an AccountManagerService on first use and stores it in ServiceFacade, so later
        /// callers share that instance.
        /// </summary>
        public IAccountManagerService AccessService
        {
            get
            {
                if (ServiceFacade.Instance.AccountService == null)
                {
                    ServiceFacade.Instance.AccountService = new AccountManagerService();
                }

                return ServiceFacade.Instance.AccountService;
            }
        }


        public bool Verify()
        {
            if (this.authenticationToken == null)
            {
                throw new InvalidOperationException(Resources.NullAuthenticationErrMsg);
            }

            // Results stays null until the first Verify.
            this.Results = new List<VerifyResult>();

            bool rv = true;
            try
            {
                // The shared WebServiceManager takes the token's context before the account
                // service is initialized and asked to authenticate.
                WebServiceManager.Instance.Initialize( this.authenticationToken.GetConnectionContext());
                AccessService.Initialize();
                AccessService.Authenticate(authenticationToken.Username, authenticationToken.Password);
            }
            catch (WebException we)
            {
                log.DebugFormat("Web exception in verify: {0}", we);
                this.CheckAuthorized(we);
                rv = false;
            }
            catch (Exception e)
            {

                // Any non-web failure is logged as an error and reported with the generic
                // unknown-error message.
                log.Error(string.Format("General exception in Verify: {0}", e));
                this.Results.Add(new VerifyResult(Resources.UnknownErrorMsg));
                rv = false;
            }

            return rv;
        }

        private void CheckAuthorized(WebException we)
        {
            // A web error whose message contains 401, such as one reporting (401) Unauthorized, is
            // treated as bad credentials; any other web error is reported as a server or port
            // problem.
            if (we.Message.IndexOf("401") >= 0)
            {
                this.Results.Add(new VerifyResult(Resources.InvalidUsernamePasswordErrMsg));
            }
            else
            {
                this.Results.Add(new VerifyResult(Resources.InvalidServerPortMsg));
            }
        }

        public IList<VerifyResult> Results { get; private set; }
        #endregion
    }
}
