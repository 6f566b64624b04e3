/*
 * Plain event; unlike ApplicationExitEvent, it carries no Cancel flag.
 */
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;

namespace Elvizo.IXNEDEX.ApplicationShell.Events
{
    public class RequestExitEvent : AbstractEvent
    {
    }
}
