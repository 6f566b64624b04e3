using System;
using System.Collections.Generic;
using Spring.Caching;
using log4net;
using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.SAL.Services.Internal;

namespace Elvizo.IXNEDEX.SAL.Services
{
    /// <summary>
    /// This service communicates with the File Server that hosts Management Console Services in order to manage 
    /// collections of FileServerConnection instances.  Instances of this service are intended to only be 
    /// instantiated by and used by the ServiceFacade in order to provide Just-in-Time connections.  Each time an instance of this class 
    /// is instantiated by the ServiceFacade it operates off 
    /// of the most recently updated File Service Connection in order to ensure communications remain "live".
    /// </summary>
    public class FileServerService
    {
        /// <summary>
        /// This is the delegate that this service will use to communicate with the SAL service.
        /// </summary>
        internal IFileServerManager fileServerManager;

        /// <summary>
        /// Constructs a new instance of this service and initializes it with default data.
        /// </summary>
        [Obsolete("This method should never be called directly.  Use ServiceFacade.Instance.FileServerService instead.")]
        public FileServerService()
        {
            // The default constructor builds its own manager. The manager field stays internal so
            // that LocalSystemBrowsingFileServerService can point at the facade's shared manager.
            this.fileServerManager = new FileServerManager();
        }

        /// <summary>
        /// Constructs a new instance of this service and initializes it with given IFileServerManager. Used to share
        /// serverInfo with a file server
        /// </summary>
        /// <param name="mgr">IFileServerManager to configure this instance with</param>
        public FileServerService(IFileServerManager mgr)
        {
            this.fileServerManager = mgr;
        }

        /// <summary>
        /// This operation will return an array of strings representing the known file server connections defined within the 
        /// r3fileserver configuration file.  This file is constructed by the R3 UI 
        /// deployment wizard.  In the event that this service is invoked and there are
        /// no file server connections defined internally by the Data Service 
        /// then a zero-length array of strings will be returned.  All file server connections returned
        /// will represent a file server that is communicative on the network.  As a means to increase performance or to 
        /// partition file servers based upon institutional boundaries the client can control the institution to which 
        /// they are communicating on a file-server-by-file-server basis.
        /// </summary>
        /// <returns>An array of FileServerConnection instances.  If the file server configuration has not been commissioned by the 
        /// administration console then the returned array will be zero-length.</returns>
        public List<FileServerConnection> GetFileServers()
        {
            var fileServerConnections = new List<FileServerConnection>();

            // This throws if the manager returns null, because foreach requires a non-null
            // sequence.
            foreach (var connection in this.fileServerManager.GetFileServerConnections()) { fileServerConnections.Add(connection); }

            return fileServerConnections;
        }

        /// <summary>
        /// This operation will return an array of DirectoryItem instances representing the directories
        /// and files available to the caller with a specific name. If no match can be located
        /// then this method will return a zero-length set, if the match is a directory then
        /// this method will return an array of all directories and files that reside within that
        /// directory that match the subsetting capabilities defined within the fileNamePattern
        /// argument.
        /// </summary>
        /// <param name="connectionName">The connection to use when researching the file system, this reflects a file server connection.</param>
        /// <param name="dirName">The name of the directory to start the search from.  The search will return all directory items 
        /// that exist within the supplied directory name.</param>
        /// <param name="fileNamePattern">The file name match pattern to use.  If you want to find all of the directory items that reside 
        /// within the specified directory name parameter, set this value to *.*.</param>
        /// <returns>A set of directory items representing information about each file and directory that matches the search criteria.</returns>
        /// <exception cref="FileServerServiceException">This exception is thrown if either of the 
        /// operation's context can be suited by this operation.  Specifically, if the semantics of the arguments do not follow the required
        /// usage as described above, this exception will be thrown.</exception>
        virtual public DirectoryItem[] FindDirectoryItems(string connectionName, string dirName, string fileNamePattern)
        {
            // This is virtual so that a subclass can route the lookup elsewhere, as the
            // local-system browser does when it ignores the pattern.
            return this.fileServerManager.FindDirectoryItems(connectionName, dirName, fileNamePattern);
        }

        /// <summary>
        /// This service operation will return the default file server connection object that embodies the information
        /// necessary to contact the default file server configured for this server instance.
        /// </summary>
        /// <returns>Returns a pseudo-object that embodies the necessary communications information to find the
        /// configured default file server for this server's instance.</returns>
        public FileServerConnection GetDefaultFileServerConnection()
        {
            return this.fileServerManager.GetDefaultFileServerConnection();
        }
    }
}
