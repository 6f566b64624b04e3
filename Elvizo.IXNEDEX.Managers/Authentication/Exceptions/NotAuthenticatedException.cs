using System;

namespace Elvizo.IXNEDEX.Managers.Authentication.Exceptions
{
	
	/// <summary>
	/// Do not catch this exception, it is designed to be a global flow control exception only
	/// when the application should be restarted by the ConnectionManager so we can authenticate
	/// again.
	/// </summary>
	[Serializable]
    public class NotAuthenticatedException : ApplicationException
	{
		#region NotAuthenticatedException Constructors
		/// <summary>
		/// Construct NotAuthenticatedException
		/// </summary>
		public NotAuthenticatedException() : base()
		{
		}

		/// <summary>
		/// Construct NotAuthenticatedException
		/// </summary>
		public NotAuthenticatedException(string message) : base(message)
		{
		}

		/// <summary>
		/// Construct NotAuthenticatedException
		/// </summary>
		public NotAuthenticatedException(string message, Exception innerException) : base(message, innerException)
		{
		}
		#endregion NotAuthenticatedException Constructors
	}
}
