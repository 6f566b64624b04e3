using Elvizo.IXNEDEX.SAL.AuthorizedServices;
using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.WebServiceProxies.Notification;
using Transport = Elvizo.IXNEDEX.SAL.DataTypes.Transport;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
    /// <summary>
    /// Provides operations for notification transports.
    /// </summary>
    internal class NotificationManager
    {
        /// <summary>
        /// The authorized notification service.
        /// </summary>
        private readonly NotificationService service;

        /// <summary>
        /// Creates a new instance of the <see cref="NotificationManager"/> class.
        /// </summary>
        public NotificationManager()
        {
            // The Transport alias points at the client type, so service transports must be
            // qualified with the proxy namespace.
            service = new NotificationService();
        }

        /// <summary>
        /// Get a transport from the server based on the transport ID.
        /// </summary>
        /// <param name="transportId">The transport id</param>
        /// <returns>the transport</returns>
        public Transport getTransport(string transportId)
        {
            // Spelled out in full because the using alias makes a bare Transport mean the client
            // type.
            WebServiceProxies.Notification.Transport transport = service.getTransport(transportId);
            return ServiceFacade.Instance.ConvertToOM(transport)
                    as Transport;
        }

        /// <summary>
        /// gets whether or not a transport is currently enabled.
        /// </summary>
        /// <param name="transportId">the id of the transport</param>
        /// <returns>whether or not the transport identified by transportId is enabled.</returns>
        public bool isEnabled(string transportId)
        {
            // Answered by the service on every call; nothing is cached.
            return service.isEnabled(transportId);
        }
    }
}
