using System;

using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;

namespace Elvizo.IXNEDEX.ApplicationShell.Events
{
    /// <summary>
    /// Base class for events
    /// </summary>
    public abstract class AbstractEvent : IApplicationEvent
    {
        /// <summary>
        /// Gets the fully qualified type name of the instance. (Ex System.EventArgs)
        /// </summary>
        public virtual string EventName
        {
            // Uses the runtime type, so subclasses report their own full name without overriding.
            get { return this.GetType().FullName; }
        }

        /// <summary>
        /// The event name doubles as the timing label in EventMediator.FireEvent.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}", EventName);
        }
    }
}
