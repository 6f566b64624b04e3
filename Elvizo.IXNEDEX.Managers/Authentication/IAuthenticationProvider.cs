using System.Collections.Generic;

namespace Elvizo.IXNEDEX.Managers.Authentication
{
    #region Authentication Provider Interface
    /// <summary>
    /// Interface for authentication provider classes all <see cref="AuthenticationManager"/> clients must implement.
    /// </summary>
    public interface IAuthenticationProvider
    {
        /// <summary>
        /// Perform the necessary steps to authenticate the client application, 
        /// returning an <see cref="AuthenticationToken"/> with the results of attempted authentication.  This method 
        /// must not throw any exceptions.
        /// </summary>
        AuthenticationToken GetAuthentication();

        /// <summary>
        /// Reset the authentication to its default state.  Typically this will just set 
        /// the session token value to <c>null</c>.
        /// </summary>
        void Reset();

        /// <summary>
        /// Perform post processing on the GetAuthentication result.
        /// </summary>
        /// <returns>A collection of messages.</returns>
        List<string> PostProcessAuthentication(AuthenticationToken authToken, string application);

        /// <summary>
        /// Gets or sets the list of <see cref="IPostAuthenticationProcessor"/> which will perform the post
        /// processing on authentication.
        /// </summary>
        List<IPostAuthenticationProcessor> PostProcessors { get; set; }
    }
    #endregion


    #region Post authentication processing Interface
    /// <summary>
    /// This is the interface post authentication processing objects must conform to.
    /// </summary>
    public interface IPostAuthenticationProcessor
    {
        /// <summary>
        /// This method will be called by post authentication process to perform some clean up.
        /// </summary>
        List<string> Process(AuthenticationToken authToken, string application);
    }
    #endregion
}
