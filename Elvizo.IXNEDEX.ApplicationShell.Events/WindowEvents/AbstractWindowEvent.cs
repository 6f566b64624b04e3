/*
 * Base for events that refer to a form; the form given to the constructor is kept and exposed
 * read-only through Form.
 */
using System.Windows.Forms;

using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;

namespace Elvizo.IXNEDEX.ApplicationShell.Events.WindowEvents
{
    public class AbstractWindowEvent : AbstractEvent, IWindowEvent
    {

        protected Form form;
        /// <summary>
        /// Gets the form this window event refers to
        /// </summary>
        public virtual Form Form
        {
            get { return form; }
        }

        public AbstractWindowEvent(Form form)
        {
            this.form = form;
        }

        public override string ToString()
        {
            // The form is formatted with its own ToString; a null form formats as an empty string.
            return string.Format("{0} - Form: {1}", EventName, form);
        }
    }
}
