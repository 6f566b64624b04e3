/*
 * Wraps the service field so that the version and remote-server calls pass straight through, and
 * converts the remote-server list from proxy descriptors into the client RemoteServerDescriptor
 * type through ServiceFacade.
 */
using System.Collections.Generic;
using System.Linq;
using Elvizo.IXNEDEX.SAL.AuthorizedServices;
using Elvizo.IXNEDEX.SAL.DataTypes;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
    /// <summary>
    /// Provides the server's version and its remote servers.
    /// </summary>
    internal class ServerManager
    {
        private readonly ServerInformationService service = new ServerInformationService();

        public string getServerVersion()
        {
            return service.getServerVersion();
        }

        public string GetServerDisplayVersion()
        {
            return service.getServerDisplayVersion();
        }

        public void testRemoteServerByName(string name)
        {
            service.testRemoteServerByName(name);
        }

        public List<RemoteServerDescriptor> listRemoteServerDescriptors()
        {
            // ConvertArrayToOM turns a null reply into an empty RemoteServerDescriptor array, so a
            // server with no remote servers gives an empty list rather than null.
            RemoteServerDescriptor[] servers = ServiceFacade.Instance.ConvertArrayToOM(service.listRemoteServerDescriptors(), typeof(RemoteServerDescriptor)) as RemoteServerDescriptor[];
            return servers.ToList();
        }
    }
}
