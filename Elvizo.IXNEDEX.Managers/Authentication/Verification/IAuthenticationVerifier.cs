using System.Collections.Generic;
using Elvizo.IXNEDEX.Managers.Authentication.Verification;

namespace Elvizo.IXNEDEX.Managers.Authentication.Verification
{
    /// <summary>
    /// Interface for authentication verifiers.
    /// </summary>
    public interface IAuthenticationVerifier
    {
        /// <summary>
        /// Gets/sets the authentication token to verify.
        /// </summary>
        AuthenticationToken AuthenticationToken { get; set; }

        /// <summary>
        /// Perform the authentication verification based on properties and fields.
        /// </summary>
        bool Verify();

        /// <summary>
        /// Result of verification.
        /// </summary>
        IList<VerifyResult> Results { get; }
    }
}
