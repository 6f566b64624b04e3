/*
 * Cancellable event; once any handler sets Cancel to true, it stays true.
 */
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;

namespace Elvizo.IXNEDEX.ApplicationShell.Events
{
    public class ApplicationExitEvent : AbstractCancellableEvent
    {
    }
}
