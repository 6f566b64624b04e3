/*
 * Checks a token by requesting an access token from ServiceFacade's token service. On success it
 * stores the returned token and cookie in the AuthenticationToken and reinstalls its connection
 * context. Failures are reported through Results, which Verify rebuilds on each call.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Net;
using Elvizo.IXNEDEX.Managers.Properties;
using Elvizo.IXNEDEX.SAL;
using Elvizo.IXNEDEX.SAL.Services;
using Elvizo.IXNEDEX.WebServiceProxies;

namespace Elvizo.IXNEDEX.Managers.Authentication.Verification
{
    public class TokenServiceAuthenticationVerifier : IAuthenticationVerifier
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(AdminAuthenticationVerifier));

        /// <summary>
        /// Taken from ServiceFacade when the verifier is constructed, so a later change to the
        /// facade's TokenService does not reach this instance.
        /// </summary>
        private ITokenService tokenService = ServiceFacade.Instance.TokenService;

        #region Implementation of IAuthenticationVerifier

        public AuthenticationToken AuthenticationToken { get; set; }

        public bool Verify()
        {
            if (AuthenticationToken == null)
                throw new InvalidOperationException(Resources.NullAuthenticationErrMsg);

            Results = new List<VerifyResult>();

            var rv = true;
            try
            {
                var accessToken = tokenService.GetAccessToken(0);
                AuthenticationToken.Token = accessToken.Token;
                AuthenticationToken.Cookie = accessToken.Cookie;
                // WebServiceManager receives a context built after Token and Cookie were filled
                // in.
                WebServiceManager.Instance.Initialize(AuthenticationToken.GetConnectionContext());
            }
            catch (WebException we)
            {
                log.DebugFormat("Web exception in verify: {0}", we);
                CheckAuthorized(we);
                rv = false;
            }
            catch (Exception e)
            {

                log.Error(string.Format("General exception in Verify: {0}", e));
                Results.Add(new VerifyResult(Resources.UnknownErrorMsg));
                rv = false;
            }

            return rv;
        }

        public IList<VerifyResult> Results { get; private set; }

        private void CheckAuthorized(WebException we)
        {
            // Only 401 errors add a message, so any other web error leaves Results empty while
            // Verify still returns false.
            if (we.Message.IndexOf("401") >= 0)
                Results.Add(new VerifyResult(Resources.InvalidUsernamePasswordErrMsg));
        }
        #endregion
    }
}
