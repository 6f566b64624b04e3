using System;

namespace Elvizo.IXNEDEX.ApplicationShell.Events.Framework
{
    /// <summary>
    /// Pairs an event type with the handler to call for it.
    /// </summary>
    public interface IEventSubscription
    {
        /// <summary>
        /// Gets the Type of of the event served by this IEventSuscription instance
        /// </summary>
        Type EventType { get; }

        /// <summary>
        /// Gets the EventFiredHandler instance to be called when the identified event is fired
        /// </summary>
        EventFiredHandler EventFiredHandler { get; }
    }
}
