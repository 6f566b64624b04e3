using System.Security.Principal;
using log4net;


namespace Elvizo.IXNEDEX.Managers.Authentication
{
    /// <summary>
    /// Interface for authentication management.
    /// </summary>
    public interface IAuthenticationManager
    {
        /// <summary>
        /// Perform authentication.
        /// </summary>
        void Authenticate();

        /// <summary>
        /// Check if the authentication pass.
        /// </summary>
        bool Authenticated { get; }

        /// <summary>
        /// Get/Set the <see cref="IAuthenticationProvider"/> to be used.
        /// </summary>
        IAuthenticationProvider AuthenticationProvider { get; set; }

        /// <summary>
        /// Get the current <see cref="AuthenticationToken"/> instance.
        /// </summary>
        AuthenticationToken AuthenticationToken { get; }
    }
}
