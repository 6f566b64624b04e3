using System.Windows.Forms;

namespace Elvizo.IXNEDEX.ApplicationShell.Events.Framework
{
    /// <summary>
    /// Event that refers to a specific form.
    /// </summary>
    public interface IWindowEvent : IApplicationEvent
    {
        /// <summary>
        /// Gets the form this window event refers to
        /// </summary>
        Form Form { get; }
    }
}
