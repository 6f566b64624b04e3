/*
 * Supplies authentication from a token given up front instead of prompting anyone.
 */
using System;
using System.Collections.Generic;
using Elvizo.IXNEDEX.Managers.Authentication.Forms;
using Elvizo.IXNEDEX.Managers.Authentication.Verification;
using Elvizo.IXNEDEX.WebServiceProxies;

namespace Elvizo.IXNEDEX.Managers.Authentication
{
    public class ProgrammaticProvider : IAuthenticationProvider
    {
        private AuthenticationToken authenticationToken;
        private List<IPostAuthenticationProcessor> postProcessors = new List<IPostAuthenticationProcessor>();

        public ProgrammaticProvider(AuthenticationToken authenticationToken)
        {
            // A null token is rejected at construction, so GetAuthentication always has a token to
            // build from.
            if (authenticationToken == null)
            {
                throw new ArgumentNullException("authenticationToken");
            }

            this.authenticationToken = authenticationToken;
        }

        #region Implementation of IAuthenticationProvider

        public AuthenticationToken GetAuthentication()
        {
            // Each call builds a new AuthenticationToken from the stored one.
            return new AuthenticationToken( this.authenticationToken);
        }

        /// <summary>
        /// Nothing is held beyond the constructor's token, so there is nothing to reset.
        /// </summary>
        public void Reset()
        {
        }

        public List<string> PostProcessAuthentication(AuthenticationToken authToken, string application)
        {
            // Always returns an empty list whatever PostProcessors holds, which means no
            // post-authentication messages.
            return new List<string>();
        }

        public List<IPostAuthenticationProcessor> PostProcessors
        {
            get
            {
                return this.postProcessors;
            }
            set
            {
                this.postProcessors = value;
            }
        }

        #endregion
    }
}
