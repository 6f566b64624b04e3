/*
 * Holds a fixed set of event subscriptions for one owner and attaches them to whichever mediator
 * is assigned. Assigning EventMediator first unsubscribes the set from the previous mediator and
 * then subscribes it to the new one, so this helper keeps the set on at most one mediator.
 * Assigning null just detaches it. FireEvent forwards to the current mediator, and Dispose removes
 * the subscriptions again. The static SetEventMediator fills empty mediator properties of any
 * object by reflection.
 */
using System;
using System.Reflection;

using log4net;

namespace Elvizo.IXNEDEX.ApplicationShell.Events.Framework
{
    public class EventHelper : IDisposable 
    {
        private IEventSubscription[] eventSubscriptions;
        private IEventMediator eventMediator = null;
        
        /// <summary>
        /// Gets/Sets the IEventMediator interface
        /// </summary>
        public IEventMediator EventMediator
        {
            get { return eventMediator; }
            set 
            { 
                // Re-assigning the mediator that is already set unsubscribes and then resubscribes
                // the same set.
                SubscribeEvents( value ); 
            }
        }

        /// <summary>
        /// Holds the given event subscriptions until an event mediator is set
        /// </summary>
        public EventHelper(IEventSubscription[] newEventSubscriptions) 
        {
            if ( newEventSubscriptions == null ) 
            {
                throw new ArgumentNullException( "newEventSubscriptions" );
            }
            eventSubscriptions = newEventSubscriptions;
        }

        private void SubscribeEvents( IEventMediator value ) 
        {
            if ( eventMediator != null ) 
            {
                // The old mediator must drop these handlers before the field is overwritten, or
                // they would keep being called from both mediators.
                eventMediator.Unsubscribe( eventSubscriptions );
            }
            eventMediator = value;
            if ( eventMediator != null ) 
            {
                eventMediator.Subscribe( eventSubscriptions );
            }
        }

        public void FireEvent( IApplicationEvent applicationEvent ) 
        {
            // Events fired before a mediator is assigned are dropped without notice.
            if ( eventMediator != null ) 
            {
                eventMediator.FireEvent( applicationEvent );
            }
        }

        public static void SetEventMediator( object o, IEventMediator eventMediator ) 
        {
            log.DebugFormat( "SetEventMediator for object of type {0}", o.GetType().FullName );
            // Only public properties typed exactly IEventMediator whose current value is null get
            // the mediator; one already holding a mediator is left unchanged. o must not be null.
            PropertyInfo[] properties = o.GetType().GetProperties();
            foreach ( PropertyInfo property in properties ) 
            {
                if ( property.PropertyType == typeof ( IEventMediator ) && property.GetValue( o, null ) == null ) 
                {
                    log.Debug( "Setting event mediator property" );
                    property.SetValue( o, eventMediator, null );
                }
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            if ( eventMediator != null && eventSubscriptions != null ) 
            {
                // Dispose leaves eventMediator set, so the EventMediator getter still returns it
                // afterwards.
                eventMediator.Unsubscribe( eventSubscriptions );
            }
        }

        #endregion

        private static readonly ILog log = LogManager.GetLogger( typeof ( EventHelper ) );

    }
}
