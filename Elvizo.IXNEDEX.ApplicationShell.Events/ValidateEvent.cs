/*
 * Event carrying a Path string that is null until set.
 */
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;

namespace Elvizo.IXNEDEX.ApplicationShell.Events
{
    public class ValidateEvent : AbstractEvent
    {
        public string Path { get; set; }
    }
}
