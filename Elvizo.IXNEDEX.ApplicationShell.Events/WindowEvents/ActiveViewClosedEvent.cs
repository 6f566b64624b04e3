/*
 * Window event raised with the form of a closed view; it adds nothing to its base.
 */
using System.Windows.Forms;

using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;

namespace Elvizo.IXNEDEX.ApplicationShell.Events.WindowEvents
{
    public class ActiveViewClosedEvent : AbstractWindowEvent
    {
        public ActiveViewClosedEvent(Form form) : base(form)
        { }
    }
}
