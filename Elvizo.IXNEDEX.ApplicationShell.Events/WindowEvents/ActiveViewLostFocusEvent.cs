/*
 * Window event for a view that lost focus; it only passes the form to its base.
 */
using System.Windows.Forms;

using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;

namespace Elvizo.IXNEDEX.ApplicationShell.Events.WindowEvents
{
    public class ActiveViewLostFocusEvent : AbstractWindowEvent
    {
        public ActiveViewLostFocusEvent(Form form) : base(form)
        { }
    }
}
