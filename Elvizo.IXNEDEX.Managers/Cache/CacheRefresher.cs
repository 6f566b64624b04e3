using log4net;
using Spring.Caching;
using Elvizo.IXNEDEX.ApplicationShell.Events;
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;
namespace Elvizo.IXNEDEX.Managers.Cache
{
    /// <summary>
    /// Implementation of the event handler for the RefreshEvent.
    /// </summary>
    public class CacheRefresher
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(CacheRefresher));
        /// <summary>
        /// Constructs a new instance of the CacheRefresher and subscribes it to the refresh event.
        /// </summary>
        /// <param name="eventMediator">The event mediator that executes the registered event.</param>
        public CacheRefresher(IEventMediator eventMediator)
        {
            // Subscribes in the constructor, so the mediator keeps this instance alive for as long
            // as it is subscribed.
            eventMediator.Subscribe(typeof(RefreshEvent), OnRefreshEvent);
        }

        /// <summary>
        /// Gets or sets the cache.
        /// </summary>
        /// <value>
        /// The cache.
        /// </value>
        public ICache Cache { get; set; }
        #region IEventHandler Members
        /// <summary>
        /// Clears the in memory cache.
        /// </summary>
        /// <param name="applicationEvent">The application event. This is ignored since this event only clears the cache.</param>
        private void OnRefreshEvent(IApplicationEvent applicationEvent)
        {
            // Cache must be set before the first refresh event, otherwise this throws
            // NullReferenceException.
            Cache.Clear();
            log.Debug("InMemoryCache cleared.");
        }
        #endregion
    }
}
