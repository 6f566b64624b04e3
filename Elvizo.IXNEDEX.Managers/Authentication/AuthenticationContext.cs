namespace Elvizo.IXNEDEX.Managers.Authentication
{
    /// <summary>
    ///Container package for authentication data and tokens.
    /// </summary>
    public class AuthenticationContext
    {
        /// <summary>
        /// Process-wide shared state. Lazy creation is not synchronized.
        /// </summary>
        private static AuthenticationContext context;

        /// <summary>
        /// Basic Constructor for the AuthenticationContext.
        /// </summary>
        /// <returns>An Instance of the authentication context.</returns>
        private AuthenticationContext()
        {
        }

        /// <summary>
        /// Returns an instance of the AuthenticationContext.
        /// </summary>
        /// <returns>AuthenticationContext</returns>
        public static AuthenticationContext GetInstance()
        {
            // Two threads on first use may each create an instance, and one of the two will be
            // lost.
            if (context == null)
            {
                context = new AuthenticationContext();
            }
            return context;
        }

        /// <summary>
        /// Gets and sets the username of the context.
        /// </summary>
        /// <returns>returns the username of the context.</returns>
        public string Username { get; set; }

        /// <summary>
        /// Gets and sets the password of the context.
        /// </summary>
        /// <returns>Password of the client.</returns>
        public string Password { get; set; }

        /// <summary>
        /// Gets and sets the current cookie property of the context.        
        /// </summary>        
        /// <returns>Returns the cookie of the context.</returns>
        public string Cookie { get; set; }

        /// <summary>
        /// Gets and sets the context token.
        /// </summary>        
        /// <returns>Returns the token of the context.</returns>
        public string Token { get; set; }

        /// <summary>
        /// Gets and sets the host of the context.
        /// </summary>        
        /// <returns>The host of the context.</returns>
        public string Host { get; set; }

        /// <summary>
        /// Gets and sets the context port.
        /// </summary>
        /// <returns>The instance port.</returns>
        public string Port { get; set; }

        /// <summary>
        /// Gets and sets the secure connection flag of the context.
        /// </summary>
        /// <returns>Boolean true if the this context is for a secured connection.</returns>
        public bool SecureConnection { get; set; }
    }
}
