using System.Windows.Forms;

using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;

namespace Elvizo.IXNEDEX.ApplicationShell.Events.WindowEvents
{
    /// <summary>
    /// Derives from the cancellable base instead of AbstractWindowEvent, so it is not an
    /// IWindowEvent.
    /// </summary>
    public class ActiveViewClosingEvent : AbstractCancellableEvent
    {

        protected Form form;
        /// <summary>
        /// Gets the form this window event refers to
        /// </summary>
        public virtual Form Form
        {
            get { return form; }
        }

        /// <summary>
        /// No null check on form.
        /// </summary>
        public ActiveViewClosingEvent(Form form)
        {
            this.form = form;
        }
    }
}
