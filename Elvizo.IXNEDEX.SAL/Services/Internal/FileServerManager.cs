using Elvizo.IXNEDEX.SAL.AuthorizedServices;
using Elvizo.IXNEDEX.SAL.DataTypes;
using Spring.Caching;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
    /// <summary>
    /// Provides operations for accessing file servers.
    /// </summary>
    public class FileServerManager : IFileServerManager
    {
        /// <summary>
        /// The authorized file server service.
        /// </summary>
        internal readonly FileServerService service;

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public FileServerManager()
        {
            // The service field is internal, so other classes in this assembly can call the proxy
            // directly and skip the caching.
            service = new FileServerService();
        }

        /// <summary>
        /// Gets an array of the available file server connections.
        /// </summary>
        /// <returns>An array of the file server connections available.</returns>
        [CacheResult("InMemoryCache", "'FileServerManager.FileServerConnections'")]
        public FileServerConnection[] GetFileServerConnections()
        {
            // Nothing in this class clears this key, so new file server connections do not show up
            // until the cache entry expires.
            return
                ServiceFacade.Instance.ConvertArrayToOM(service.listFileServerConnections(),
                    typeof (FileServerConnection)) as FileServerConnection[];
        }

        /// <summary>
        /// Searches a directory for items.
        /// (Ported from the Compositie file service)
        /// </summary>
        /// <param name="connectionName">The name of the connection to use to perform the action.</param>
        /// <param name="dirName">The path to search in relative to the connection's private directory.</param>
        /// <param name="fileNamePattern">The pattern of files to list, relative to the search directory.</param>
        /// <returns>The directory items found.</returns>
        public DirectoryItem[] FindDirectoryItems(string connectionName, string dirName, string fileNamePattern)
        {
            // Not cached, because directory contents can change between calls.
            return
                ServiceFacade.Instance.ConvertArrayToOM(service.findDirectoryItems(connectionName, dirName, fileNamePattern),
                    typeof (DirectoryItem)) as DirectoryItem[];
        }

        /// <summary>
        /// Searches a directory for directories (no files), and mounts, from the system's file servers.
        /// (Ported from the Compositie file service)
        /// </summary>
        /// <param name="connectionName">The name of the connection to use to perform the action.</param>
        /// <param name="dirName">The path to search in relative to the connection's private directory.</param>
        /// <returns>
        /// A collection of directory items, that has the following attributes: AccessType and Provider.
        /// </returns>
        public DirectoryItem[] AdministrativeFindDirectoryItems(string connectionName, string dirName)
        {
            return
               ServiceFacade.Instance.ConvertArrayToOM(service.administrativeFindDirectoryItems(connectionName, dirName),
                   typeof(DirectoryItem)) as DirectoryItem[];
        }

        /// <summary>
        /// Gets the default file server connection.
        /// </summary>
        /// <returns>The default file server connection.</returns>
        [CacheResult("InMemoryCache", "'FileServerManager.GetDefaultFileServerConnection'")]
        public FileServerConnection GetDefaultFileServerConnection()
        {
            // The cached value is the instance with IsDefault already set, so later cached hits
            // keep the flag.
            var fsc =
                ServiceFacade.Instance.ConvertToOM(service.getDefaultFileServerConnection()) as
                FileServerConnection;

            // A null conversion result is returned as null without setting the flag.
            if (fsc != null)
                fsc.IsDefault = true;
            return fsc;
        }
    }
}
