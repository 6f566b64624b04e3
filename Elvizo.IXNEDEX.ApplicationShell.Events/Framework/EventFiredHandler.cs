/*
 * Handler signature for every subscription: it receives the fired event and returns nothing.
 */
namespace Elvizo.IXNEDEX.ApplicationShell.Events.Framework
{
    public delegate void EventFiredHandler( IApplicationEvent applicationEvent );
}
