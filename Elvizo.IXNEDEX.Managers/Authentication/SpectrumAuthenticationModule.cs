/*
 * Adds Bearer tokens from ServiceFacade's connection to outgoing web requests and answers a Bearer
 * challenge for the spectrum realm. When the request already carried the current token, it prompts
 * for a new session through SessionExpiredPresenter and then uses the token read after the dialog.
 * Without a renewal it returns null.
 */
using System;
using System.Net;
using Elvizo.IXNEDEX.SAL;

namespace Elvizo.IXNEDEX.Managers.Authentication
{
    public class SpectrumAuthenticationModule : IAuthenticationModule
    {
        private const string AUTH_TYPE = "Bearer";
        private const string REALM = "spectrum";

        private SessionExpiredPresenter sessionExpiredPresenter = new SessionExpiredPresenter();

        public Authorization Authenticate(string challenge, WebRequest request, ICredentials credentials)
        {
            // Challenges for other schemes or realms get null, which leaves them to other
            // authentication modules.
            if (!challenge.Contains(string.Format("{0} realm=\"{1}\"", AUTH_TYPE, REALM)))
                return null;

            return GetAuthorization(request, credentials);
        }

        public string AuthenticationType
        {
            get { return AUTH_TYPE; }
            
        }

        public bool CanPreAuthenticate
        {
            // True lets PreAuthenticate attach the token before any challenge arrives.
            get { return true; }
        }

        public Authorization PreAuthenticate(WebRequest request, ICredentials credentials)
        {
            return GetAuthorization(request, credentials);
        }

        private Authorization GetAuthorization(WebRequest request, ICredentials credentials)
        {
            if (IsTokenUpdated(request))
                return new Authorization(AUTH_TYPE + " " + ServiceFacade.Instance.Connection.Token);

            sessionExpiredPresenter.ShowDialog();
            if (sessionExpiredPresenter.SessionRenewed)
                return new Authorization(AUTH_TYPE + " " + ServiceFacade.Instance.Connection.Token);
            
            return null;
        }

        private bool IsTokenUpdated(WebRequest request)
        {
            string oldAuthorizationValue = request.Headers[HttpRequestHeader.Authorization];
            string updatedAuthorizationValue = AUTH_TYPE + " " + ServiceFacade.Instance.Connection.Token;

            // A differing header means the connection now holds a different token from the one
            // sent. A request with no Authorization header also counts as different, so it gets
            // the token without a prompt.
            return oldAuthorizationValue != updatedAuthorizationValue;
        }
    }
}
