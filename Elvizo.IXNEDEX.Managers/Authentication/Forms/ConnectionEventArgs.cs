using System;

namespace Elvizo.IXNEDEX.Managers.Authentication.Forms
{
    /// <summary>
    /// Passed to ConnectClick. The handler sets Cancel when the login attempt fails.
    /// </summary>
    public class ConnectionEventArgs : EventArgs
    {
        /// <summary>
        /// Get/set whether to cancel the operation.
        /// </summary>
        public bool Cancel
        {
            get;
            set;
        }
    }
}
