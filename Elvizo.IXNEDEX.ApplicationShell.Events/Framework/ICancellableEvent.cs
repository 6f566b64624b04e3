namespace Elvizo.IXNEDEX.ApplicationShell.Events.Framework
{
    /// <summary>
    /// Cancel is set by subscribers and read by the firer after FireEvent returns.
    /// </summary>
    public interface ICancellableEvent : IApplicationEvent 
    {
        /// <summary>
        /// Gets/Sets the cancellable of the event.
        /// </summary>
        bool Cancel { get; set; }
    }
    
}
