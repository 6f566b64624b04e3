/*
 * Exception type for exit handling that adds no members; its three constructors only pass the
 * message and inner exception to ApplicationException.
 */
using System;

namespace Elvizo.IXNEDEX.ApplicationShell.Events.Framework
{
    public class ApplicationExitException : ApplicationException 
    {
        public ApplicationExitException() : base()
        { }

        public ApplicationExitException(string message) : base ( message )
        { }

		public ApplicationExitException(string message, Exception innerException) : base(message, innerException)
		{ }

	}
}
