/*
 * Cancellable event; once any handler sets Cancel true, it stays true.
 */
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;

namespace Elvizo.IXNEDEX.ApplicationShell.Events.Versioning
{
    public class BeforeAddVersionEvent : AbstractCancellableEvent
    {
    }
}
