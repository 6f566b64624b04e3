namespace Elvizo.IXNEDEX.ApplicationShell.Events.Framework
{
    /// <summary>
    /// Every dispatched event implements this; dispatch keys on its runtime type.
    /// </summary>
    public interface IApplicationEvent 
    {
        /// <summary>
        /// Gets the name of the IApplicationEvent
        /// </summary>
        string EventName { get; }
    }
}
