/*
 * Set of weakly held handlers for one event type, with duplicates detected by
 * WeakEventFiredHandler equality (same target, method and names). Add wraps a delegate and then
 * purges entries whose targets were collected. Remove finds a matching entry by Equals, and
 * FireEvents calls each live handler and drops dead ones. Every pass iterates a snapshot array, so
 * entries can be removed during the loop, and handlers can change this set, without breaking
 * enumeration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using log4net;

namespace Elvizo.IXNEDEX.ApplicationShell.Events.Framework
{
    public class EventSubscribers : HashSet<WeakEventFiredHandler>
    {
        private static readonly ILog log = LogManager.GetLogger( typeof ( EventSubscribers ) );

        public EventSubscribers() 
            : base() 
        { }

        /// <summary>
        /// The given wrappers are added as they are, without the duplicate warning or the purge of
        /// dead entries that Add performs.
        /// </summary>
        public EventSubscribers( IEnumerable<WeakEventFiredHandler> eventSubscribers )   
            : base() 
        { 
            if (eventSubscribers != null)
            {
                foreach ( WeakEventFiredHandler eventSubscriber in eventSubscribers )
                {
                    base.Add( eventSubscriber );
                }
            }
        }

        public EventSubscribers( IList list )
            : base()
        {
            if ( list != null ) 
            {
                // ReSharper disable LoopCanBeConvertedToQuery
                foreach ( EventFiredHandler o in list.OfType<EventFiredHandler>() ) 
                // ReSharper restore LoopCanBeConvertedToQuery
                {
                    // OfType already skipped items that are not EventFiredHandler, nulls included;
                    // each match is wrapped, deduplicated and followed by a purge in Add.
                    this.Add( o );
                }
            }
        }

        public void Add( EventFiredHandler eventFiredHandler )
        {
            WeakEventFiredHandler weakEventSubscriber = new WeakEventFiredHandler( eventFiredHandler );
            // HashSet.Add returns false when an equal wrapper is already present, so subscribing
            // the same target and method twice keeps a single entry.
            if ( !base.Add( weakEventSubscriber ) ) 
            {
                log.WarnFormat( "Could not add duplicate event subscriptions to {0}.{1}", weakEventSubscriber.TargetName, weakEventSubscriber.MethodName );
            }
            // Purging on every add stops a set from growing with handlers whose targets were
            // collected.
            RemoveGarbageCollectedDelegates();
        }

        public void Remove( EventFiredHandler eventFiredHandler )
        {
            WeakEventFiredHandler weakEventSubscriber = new WeakEventFiredHandler( eventFiredHandler );
            // Scans with Equals rather than a hash lookup and removes at most one match; removing
            // a handler that is not present does nothing.
            foreach ( WeakEventFiredHandler handler in GetSnapshotEnumerator() )
            {
                if (weakEventSubscriber.Equals(handler))
                {
                    base.Remove( handler );
                    break;
                }
            }
        }

        public void FireEvents( IApplicationEvent applicationEvent )
        {
            // Because of the snapshot, handlers added while firing are not called for this event;
            // the call order follows HashSet enumeration, which is not defined.
            foreach ( WeakEventFiredHandler weakHandler in GetSnapshotEnumerator() )
            {
                try 
                {
                    if ( weakHandler.IsAlive ) 
                    {
                        weakHandler.DoInvoke( applicationEvent );
                    } 
                    else 
                    {
                        log.DebugFormat( "Removing {0} subscription to garbage collected object {1}", applicationEvent, weakHandler.TargetName );
                        base.Remove( weakHandler );
                    }
                } 
                catch ( Exception ex ) 
                {
                    string message = string.Format( "Event handler threw exception. If the below indicate unknown method or type this is because the delegate itself is corrupted:\n{0}.{1}"
                                                    , weakHandler.TargetName
                                                    , weakHandler.MethodName);
                    // An exception from one handler is logged and swallowed so the remaining
                    // handlers still run; since DoInvoke uses MethodInfo.Invoke, it arrives
                    // wrapped in a TargetInvocationException.
                    log.Error(message, ex);
                }
            }
        }

        public void RemoveGarbageCollectedDelegates()
        {
            foreach ( WeakEventFiredHandler weakHandler in GetSnapshotEnumerator() )
            {
                if ( !weakHandler.IsAlive ) 
                {
                    log.DebugFormat( "Removing subscription to garbage collected object {0}", weakHandler.TargetName );
                    base.Remove( weakHandler );
                }
            }
        }

        private IEnumerable<WeakEventFiredHandler> GetSnapshotEnumerator() 
        {
            // ToArray copies the current entries, so loops over the snapshot are unaffected by
            // adds or removes on the set.
            return this.ToArray();
        }
    }
}
