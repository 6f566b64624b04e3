using System.Collections.Generic;
using System.Net;
using System.Text;
using Elvizo.IXNEDEX.Core.ExtensionMethods;
using Elvizo.IXNEDEX.Managers.Authentication.Verification;
using Elvizo.IXNEDEX.Managers.Properties;
using Elvizo.IXNEDEX.SAL;
using log4net;

namespace Elvizo.IXNEDEX.Managers.Authentication
{
    /// <summary>
    /// Provides a single entry point to verify the authenticity of the current
    /// user.  This class manages a set of verifier classes, each of which is
    /// is responsible for a specific method of authentication.
    /// </summary>
    public class AuthenticationVerification
    {
        private static readonly ILog log;

        private AuthenticationToken authenticationToken;
        private IAuthenticationVerifier[] authenticationVerifiers;

        /// <summary>
        /// Static constructor for the AuthenticationVerification.
        /// </summary>        
        static AuthenticationVerification()
        {
            log = LogManager.GetLogger(typeof (AuthenticationVerification));

            //Registering the Web Request Factory.
            ServiceFacade.Instance.Connection.WebRequestFactory = new SpectrumWebRequestFactory();
            RegisterAuthenticationModules();
        }

        /// <summary>
        /// Creates a new instance of AuthenticationVerification.
        /// </summary>        
        public AuthenticationVerification()
        {
            log.Debug("Constructed");
        }

        /// <summary>
        /// Gets or sets the authentication token.
        /// </summary>
        /// <value>The authentication token.</value>
        public AuthenticationToken AuthenticationToken
        {
            get { return authenticationToken; }
            set { authenticationToken = value; }
        }

        /// <summary>
        /// Gets and sets the Authentication verifiers.  In order to be effective, 
        /// this property must be called prior to the invocation of the {@link #verify()}    
        /// method.
        /// </summary>
        /// <value>
        /// The authentication verifiers.
        /// </value>
        public IAuthenticationVerifier[] AuthenticationVerifiers
        {
            get { return authenticationVerifiers; }
            set { authenticationVerifiers = value; }
        }

        /// <summary>
        /// Returns a list of Verify Results that could contain messages if one of the Verifiers fail.
        /// </summary>
        /// <value>The results.</value>
        public IList<VerifyResult> Results { get; private set; }

        /// <summary>
        /// Performs the verification of the current authentication token
        /// against the configured verifiers.
        /// </summary>
        /// <returns></returns>
        public bool Verify()
        {
            // Results are rebuilt on every call, so only the latest run is kept.
            Results = new List<VerifyResult>();

            // A null verifier list always gives false.
            if (authenticationVerifiers != null)
            {
                foreach (IAuthenticationVerifier verifier in authenticationVerifiers)
                {
                    // Each verifier receives the same token, overwriting any token it already
                    // held.
                    verifier.AuthenticationToken = authenticationToken;
                    bool isVerified = verifier.Verify();
                    ((List<VerifyResult>)Results).AddRange(verifier.Results);

                    if (!isVerified)
                    {
                        // A failure that reported results stops the loop. A failure with no
                        // results in total so far moves on to the next verifier.
                        if (Results.Count > 0)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Any single success returns true immediately, and later verifiers are not
                        // run.
                        return true;
                    }
                }
            }
            // Reached when there are no verifiers or every verifier failed silently.
            return false;
        }

        /// <summary>
        /// Returns logging information about all verification attempts.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append(Resources.VerifyResultsString + " ");
            // Null until Verify has run at least once.
            if (Results == null)
            {
                sb.Append(Resources.NoneString);
            }
            else
            {
                foreach (VerifyResult result in Results)
                {
                    sb.AppendFormat(Resources.VerificationMsgString, result);
                }
            }
            return sb.ToString();
        }


        #region Internal

        /// <summary>
        /// Puts the custom module first. AuthenticationManager tries modules in registration order,
        /// so the existing ones are captured and then re-registered after it.
        /// </summary>
        private static void RegisterAuthenticationModules()
        {
            var allAuthenticationModules = new List<IAuthenticationModule>();
            var enumerator = System.Net.AuthenticationManager.RegisteredModules;
            while (enumerator.MoveNext())
            {
                allAuthenticationModules.Add((IAuthenticationModule) enumerator.Current);
            }

            // Registering again with an existing authentication type replaces that entry rather
            // than adding a duplicate.
            System.Net.AuthenticationManager.Register(new SpectrumAuthenticationModule());

            foreach (IAuthenticationModule authenticationModule in allAuthenticationModules)
            {
                System.Net.AuthenticationManager.Register(authenticationModule);
            }
        }

        #endregion
    }
}
