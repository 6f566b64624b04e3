/*
 * Serializable exception type for route-service failures. It offers the empty, message and
 * message-plus-inner-exception constructors, with no constructor that takes only an exception.
 */
using System;

namespace Elvizo.IXNEDEX.SAL.Services
{
	/// <summary>
	/// Summary description for RouteService.
	/// </summary>
	[Serializable]
	public class RouteServiceException : ApplicationException
	{
		public RouteServiceException()
		{}

		public RouteServiceException(string message) : base(message)
		{}

		public RouteServiceException(string message, Exception InnerException) : base(message, InnerException)
		{}
	}
}
