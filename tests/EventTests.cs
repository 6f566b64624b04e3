/*
 * Tests EventMediator and EventHelper through a Recorder whose methods act as subscribers. The
 * tests cover delivery only to the exact subscribed type, a single delivery for a duplicate
 * subscription, and delivery that continues past a throwing subscriber. They also check that a
 * subscription whose target has been collected is dropped, that a cancel stays set, and that
 * subscriptions move when a helper's mediator is replaced.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Elvizo.IXNEDEX.ApplicationShell.Events;
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;
using Xunit;

namespace Elvizo.IXNEDEX.Tests
{
    public class EventTests
    {
        /// <summary>
        /// Each method is a subscriber: OnEvent records, Throw fails, and Veto and Allow set
        /// Cancel, which works only for ICancellableEvent events.
        /// </summary>
        class Recorder
        {
            public readonly List<IApplicationEvent> Events = new List<IApplicationEvent>();
            public void OnEvent(IApplicationEvent e) { Events.Add(e); }
            public void Throw(IApplicationEvent e) { throw new InvalidOperationException(); }
            public void Veto(IApplicationEvent e) { ((ICancellableEvent)e).Cancel = true; }
            public void Allow(IApplicationEvent e) { ((ICancellableEvent)e).Cancel = false; }
            public IEventMediator EventMediator { get; set; }
        }

        [Fact]
        public void SubscribersGetExactlyTheirTypeOnce()
        {
            var mediator = new EventMediator();
            var recorder = new Recorder();
            var thrower = new Recorder();
            // The thrower comes first, so the recorder receiving the event shows that FireEvent
            // keeps going after a subscriber throws.
            mediator.Subscribe(typeof(SaveEvent), thrower.Throw);
            mediator.Subscribe(typeof(SaveEvent), recorder.OnEvent);
            // The same delegate subscribed twice is delivered once.
            mediator.Subscribe(typeof(SaveEvent), recorder.OnEvent);
            // A subscription to the base type AbstractEvent does not receive SaveEvent, so only
            // one event is recorded.
            mediator.Subscribe(typeof(AbstractEvent), recorder.OnEvent);

            mediator.FireEvent(new SaveEvent());
            mediator.FireEvent(new RevertEvent());
            Assert.Single(recorder.Events);
            Assert.IsType<SaveEvent>(recorder.Events[0]);

            mediator.Unsubscribe(typeof(SaveEvent), recorder.OnEvent);
            mediator.FireEvent(new SaveEvent());
            Assert.Single(recorder.Events);
            // After the unsubscribe, SaveEvent keeps the thrower and AbstractEvent keeps the
            // recorder: 2 event types with 2 subscriptions.
            Assert.Contains("2 events with 2 subscriptions", mediator.ToString());
        }

        [Fact]
        public void SubscribersNobodyHoldsAreDropped()
        {
            var mediator = new EventMediator();
            var kept = new Recorder();
            mediator.Subscribe(typeof(RefreshEvent), kept.OnEvent);
            // Subscribed on a thread that ends, so no stale stack slot keeps the recorder alive.
            var thread = new Thread(() => Subscribe(mediator));
            thread.Start();
            thread.Join();
            // Collecting and running finalizers lets the unreferenced recorder go, so only the
            // kept subscription remains.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            mediator.FireEvent(new RefreshEvent());
            Assert.Single(kept.Events);
            Assert.Contains("1 subscriptions", mediator.ToString());
        }

        static void Subscribe(EventMediator mediator)
        {
            mediator.Subscribe(typeof(RefreshEvent), new Recorder().OnEvent);
        }

        [Fact]
        public void CancelStaysOnceSet()
        {
            var mediator = new EventMediator();
            var recorder = new Recorder();
            mediator.Subscribe(typeof(ApplicationExitEvent), recorder.Veto);
            // Allow runs after Veto but leaves Cancel true.
            mediator.Subscribe(typeof(ApplicationExitEvent), recorder.Allow);
            var exit = new ApplicationExitEvent();
            mediator.FireEvent(exit);
            Assert.True(exit.Cancel);
        }

        [Fact]
        public void HelperMovesSubscriptionsAndFillsMediators()
        {
            var recorder = new Recorder();
            var first = new EventMediator();
            var second = new EventMediator();
            var helper = new EventHelper(new IEventSubscription[] { new EventSubscription(typeof(RefreshEvent), recorder.OnEvent) });
            helper.EventMediator = first;
            // Replacing the mediator moves the subscription to second, so firing on first reaches
            // nobody and firing through the helper reaches the recorder once.
            helper.EventMediator = second;
            first.FireEvent(new RefreshEvent());
            helper.FireEvent(new RefreshEvent());
            Assert.Single(recorder.Events);

            EventHelper.SetEventMediator(recorder, first);
            // SetEventMediator fills only an unset mediator, so the recorder keeps first.
            EventHelper.SetEventMediator(recorder, second);
            Assert.Same(first, recorder.EventMediator);
        }
    }
}
