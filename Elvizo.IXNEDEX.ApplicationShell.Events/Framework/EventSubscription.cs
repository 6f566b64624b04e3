using System;

namespace Elvizo.IXNEDEX.ApplicationShell.Events.Framework
{
    public class EventSubscription : IEventSubscription
    {
        protected Type eventType;
        protected EventFiredHandler eventFiredHandler;

        /// <summary>
        /// Gets the Type of the event served by this IEventSuscription instance
        /// </summary>
        public virtual Type EventType
        {
            get { return eventType; }
        }

        /// <summary>
        /// Gets the EventFiredHandler instance to be called when the identified event is fired
        /// </summary>
        public virtual EventFiredHandler EventFiredHandler
        {
            get
            {
                return eventFiredHandler;
            }
        }

        /// <summary>
        /// Both arguments are required; the handler is held strongly here until EventSubscribers
        /// wraps it.
        /// </summary>
        public EventSubscription( Type eventType, EventFiredHandler eventFiredHandler ) 
        {
            if ( eventType == null ) 
            {
                throw new ArgumentNullException( "eventType" );
            }
            if ( eventFiredHandler == null ) 
            {
                throw new ArgumentNullException( "eventFiredHandler" );
            }
            this.eventType = eventType;
            this.eventFiredHandler = eventFiredHandler;
        }
    }
}
