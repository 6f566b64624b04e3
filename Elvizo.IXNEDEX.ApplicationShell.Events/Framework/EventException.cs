/*
 * Serializable exception for event errors; its constructors only pass the message and inner
 * exception through to ApplicationException.
 */
using System;

namespace Elvizo.IXNEDEX.ApplicationShell.Events.Framework
{
	[Serializable]
    public class EventException : ApplicationException 
    {
        public EventException() : base()
        { }

        public EventException(string message) : base ( message )
        { }

		public EventException(string message, Exception innerException) : base(message, innerException)
		{ }

	}
}
