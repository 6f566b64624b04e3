using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;

namespace Elvizo.IXNEDEX.ApplicationShell.Events
{
    /// <summary>
    /// Base class for cancellable events
    /// </summary>
    public abstract class AbstractCancellableEvent : AbstractEvent, ICancellableEvent
    {
        /// <summary>
        /// Once set to true this stays true; see the setter.
        /// </summary>
        protected bool cancel = false;

        /// <summary>
        /// Gets/Sets the cancel status of this event.
        /// </summary>
        public virtual bool Cancel
        {
            get { return cancel; }
            // OR-ing keeps a cancel from any subscriber, so a later subscriber setting false
            // cannot undo an earlier veto.
            set
            {
                cancel |= value;
            }
        }

        /// <summary>
        /// Reports the cancel status so dispatch logs show the result.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} - Cancel: {1}", EventName, Cancel);
        }
    }
}
