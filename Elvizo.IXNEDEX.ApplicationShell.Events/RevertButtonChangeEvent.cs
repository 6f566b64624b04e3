/*
 * Event carrying an Enabled flag, a plain read/write value that stays false until the sender sets
 * it.
 */
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;

namespace Elvizo.IXNEDEX.ApplicationShell.Events
{
    public class RevertButtonChangeEvent : AbstractEvent
    {

        private bool enabled;
        /// <summary>
        /// Gets/Set the enabled or disabled
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
    }
}
