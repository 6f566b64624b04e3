namespace Elvizo.IXNEDEX.ApplicationShell.Events.Framework
{
    /// <summary>
    /// EventHelper.SetEventMediator fills this property only while it is null.
    /// </summary>
    public interface IEventSubscriber
    {
        /// <summary>
        /// Gets/Sets the events mediator
        /// </summary>
        IEventMediator EventMediator { get; set; }
    }
}
