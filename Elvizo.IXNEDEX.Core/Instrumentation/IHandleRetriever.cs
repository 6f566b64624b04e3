/*
 * Supplies a user-handle count, so UserHandleLogger can take it from Win32 or from a substitute.
 */
namespace Elvizo.IXNEDEX.Core.Instrumentation
{
    public interface IHandleRetriever
    {
        int GetUserHandles();
    }
}
