/*
 * Marker event without payload, dispatched by its exact runtime type.
 */
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;

namespace Elvizo.IXNEDEX.ApplicationShell.Events
{
    public class DeleteEvent : AbstractEvent
    {
    }
}
