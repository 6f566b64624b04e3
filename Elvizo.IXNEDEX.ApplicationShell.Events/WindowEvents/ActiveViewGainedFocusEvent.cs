/*
 * Window event for a view gaining focus; it carries the form of that view, stored through the base
 * constructor.
 */
using System.Windows.Forms;

using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;

namespace Elvizo.IXNEDEX.ApplicationShell.Events.WindowEvents
{
    public class ActiveViewGainedFocusEvent : AbstractWindowEvent
    {
        public ActiveViewGainedFocusEvent(Form form) : base(form)
        {
            this.form = form;
        }
    }
}
