/*
 * Window event for a view about to lose focus, carrying that view's form.
 */
using System.Windows.Forms;

using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;

namespace Elvizo.IXNEDEX.ApplicationShell.Events.WindowEvents
{
    public class ActiveViewLosingFocusEvent : AbstractWindowEvent, IWindowEvent
    {
        public ActiveViewLosingFocusEvent(Form form) : base(form)
        { }
    }
}
