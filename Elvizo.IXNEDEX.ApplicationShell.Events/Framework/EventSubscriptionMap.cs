/*
 * Non-generic dictionary from event Type to EventSubscribers, wrapping DictionaryBase with typed
 * accessors.
 */
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.ApplicationShell.Events.Framework
{
    public class EventSubscriptionMap : DictionaryBase
    {
        public EventSubscribers this[ Type eventType ]
        {
            get
            {
                // Returns null for an unknown key (or a non-EventSubscribers value), which callers
                // use to create sets on demand.
                return Dictionary[ eventType ] as EventSubscribers;   
            }
            set { Dictionary[ eventType ] = value; }
        }

        public void Add( Type eventType, EventSubscribers eventSubscribers ) 
        {
            // Throws if the type already has an entry, whereas the indexer setter replaces it.
            Dictionary.Add( eventType, eventSubscribers );
        }

        public void Remove( Type eventType ) 
        {
            Dictionary.Remove( eventType );
        }

        public bool Contains( Type eventType ) 
        {
            return Dictionary.Contains( eventType );
        }

    }
}
