/*
 * Central publish/subscribe hub: it maps each event Type to an EventSubscribers set of weakly held
 * handlers and dispatches fired events to the set for that exact runtime type. All Subscribe and
 * Unsubscribe overloads funnel into the Type-and-handler versions. Those create the set for a type
 * on first use and then add or remove the wrapped handler. FireEvent wraps dispatch in a metrics
 * scope and logs the caller when debug logging is on. It leaves handler calls, error logging and
 * purging of collected targets to EventSubscribers. A subscription to a base class or interface
 * never receives derived events, because lookup uses GetType().
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

using log4net;

using Elvizo.IXNEDEX.Core;
using Elvizo.IXNEDEX.Core.ExtensionMethods;
using Elvizo.IXNEDEX.Core.Instrumentation;

namespace Elvizo.IXNEDEX.ApplicationShell.Events.Framework
{
    public class EventMediator : IEventMediator
    {
        /// <summary>
        /// Keyed by exact event Type; a key can map to an empty set after unsubscribes.
        /// </summary>
        protected EventSubscriptionMap eventSubscriptionMap = new EventSubscriptionMap();
		protected static readonly ILog log = LogManager.GetLogger( typeof (EventMediator) );
		private readonly MetricsFactory metricsFactory = new MetricsFactory( log );

        /// <exception cref="ArgumentNullException"></exception>
        public void Subscribe( IEventSubscription eventSubscription ) 
        {
            if ( eventSubscription == null ) 
            {
                throw new ArgumentNullException( "eventSubscription" );
            }
            Subscribe( eventSubscription.EventType, eventSubscription.EventFiredHandler );
        }

        public void Subscribe( IEventSubscription[] eventSubscriptions ) 
        {
            if ( eventSubscriptions == null ) 
            {
                throw new ArgumentNullException( "eventSubscriptions" );
            }
            // Each element is subscribed in array order; a null element throws from the single
            // overload and leaves the earlier ones subscribed.
            foreach ( IEventSubscription eventSubscription in eventSubscriptions ) 
            {
                Subscribe( eventSubscription );
            }
        }

        public void Subscribe( Type eventType, EventFiredHandler eventSubscriber ) 
        {
            // The map indexer returns null for an unknown type, so the set is created and stored
            // on the first subscription for that type.
            EventSubscribers eventSubscribers = this.eventSubscriptionMap[ eventType ];
            if ( eventSubscribers == null ) 
            {
                eventSubscribers = new EventSubscribers();
                this.eventSubscriptionMap[ eventType ] = eventSubscribers;
            }

            // A second subscription of the same target and method is ignored with a warning inside
            // EventSubscribers; the handler must not be null, since it is wrapped and dereferenced
            // there.
            eventSubscribers.Add( eventSubscriber );

		    log.Trace (string.Format("Subscription added: event {0} - {1} in {2}",
		                             eventType.FullName, eventSubscriber.Method.Name,
		                             eventSubscriber.Method.DeclaringType != null
		                                 ? eventSubscriber.Method.DeclaringType.FullName
		                                 : string.Empty));
        }

        public void Unsubscribe( IEventSubscription eventSubscription ) 
        {
            if ( eventSubscription == null ) 
            {
                throw new ArgumentNullException( "eventSubscription" );
            }
            Unsubscribe( eventSubscription.EventType, eventSubscription.EventFiredHandler ); 
        }

        public void Unsubscribe( IEventSubscription[] eventSubscriptions ) 
        {
            if ( eventSubscriptions == null ) 
            {
                throw new ArgumentNullException( "eventSubscriptions" );
            }
            // Elements are removed in array order; a null element throws after the earlier ones
            // were already removed.
            foreach ( IEventSubscription eventSubscription in eventSubscriptions ) 
            {
                Unsubscribe( eventSubscription );
            }
        }

        public void Unsubscribe( Type eventType, EventFiredHandler eventSubscriber ) 
        {
            EventSubscribers subscribers = this.eventSubscriptionMap[ eventType ];
            if ( subscribers == null ) 
            {
                // An unknown type also gets an empty set stored here, so the Remove below finds
                // nothing and the map gains that key.
                subscribers = new EventSubscribers();
                this.eventSubscriptionMap[ eventType ] = subscribers;
            }
            subscribers.Remove( eventSubscriber );

			log.Trace (string.Format("Subscription removed: event {0} - {1} in {2}",
									 eventType.FullName, eventSubscriber.Method.Name,
									 eventSubscriber.Method.DeclaringType != null
										 ? eventSubscriber.Method.DeclaringType.FullName
										 : string.Empty));
        }

        /// <summary>
        /// Fires the specified event
        /// </summary>
        /// <param name="applicationEvent"></param>
        public void FireEvent( IApplicationEvent applicationEvent ) 
        {
            // The metrics scope covers the debug logging and every handler call, so the measured
            // span includes all subscribers. applicationEvent must not be null, because ToString
            // is called on it first.
            using ( metricsFactory.Create(applicationEvent.ToString()) )
            {
                if (log.IsDebugEnabled)
                {
                    string callerName = "Unknown method";
                    // Frame 0 is FireEvent itself, so frame 1 is its direct caller; this stack
                    // walk runs only when debug logging is enabled.
                    StackTrace st = new StackTrace();
                    if (st.FrameCount > 1)
                    {
                        StackFrame sf = st.GetFrame(1);
                        callerName = string.Format("{0} in {1}", sf.GetMethod().Name, sf.GetMethod().DeclaringType.Name);
                    }
                    log.Debug(string.Format("Event firing: {0} by {1}", applicationEvent.ToString(), callerName));
                }

                // Lookup uses the exact runtime type; if no set exists for that type, the event
                // reaches no one.
                EventSubscribers subscribers = this.eventSubscriptionMap[ applicationEvent.GetType() ];
                if ( subscribers != null ) 
                {
                    subscribers.FireEvents(applicationEvent);
                }
            }
        }
    
		/// <summary>
		/// The summary header is inserted at position 0 after the loop, because the totals are only
		/// known then. For example, one type with 2 handlers and another with 1 yields "2 events
		/// with 3 subscriptions..." followed by a block per type. Types whose sets are empty still
		/// count as events.
		/// </summary>
		public override string ToString()
		{
			int numSubs = 0;
			StringBuilder sb = new StringBuilder();
			foreach( DictionaryEntry entry in eventSubscriptionMap)
			{
				Type eventType = (Type)entry.Key;
				EventSubscribers subscribers = (EventSubscribers)entry.Value;
				sb.AppendFormat("{0} subscriptions for {1}:\n", subscribers.Count, eventType);
				// Entries whose targets were collected but not yet purged are still listed and
				// counted.
				foreach(WeakEventFiredHandler handler in subscribers)
				{
					++numSubs;
					sb.AppendFormat("    {0}\n", handler.TargetName);
				}
			}

			sb.Insert(0, string.Format("{0} events with {1} subscriptions...\n", eventSubscriptionMap.Count, numSubs));
			return sb.ToString();
		}
    }
}
