/*
 * Contract for the publish/subscribe hub: three ways each to add or remove a subscription (single,
 * array, or type plus handler) and one method to dispatch an event.
 */
using System;

namespace Elvizo.IXNEDEX.ApplicationShell.Events.Framework
{
    public interface IEventMediator
    {
        void Subscribe( IEventSubscription eventSubscription );

        void Subscribe( IEventSubscription[] eventSubscriptions );

        void Subscribe( Type eventType, EventFiredHandler eventSubscriber );


        void Unsubscribe( IEventSubscription eventSubscription );

        void Unsubscribe( IEventSubscription[] eventSubscriptions );

        void Unsubscribe( Type eventType, EventFiredHandler eventSubscriber );


        void FireEvent( IApplicationEvent applicationEvent );
    }
}
