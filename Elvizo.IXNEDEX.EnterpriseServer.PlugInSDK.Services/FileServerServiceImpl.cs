/*
 * Adapts the service layer's file server service to the plug-in SDK by copying each result into
 * the SDK's own types. The backing service is taken from ServiceFacade when the object is built
 * and can be replaced through the FileServerService property. Directory and default-connection
 * lookups catch exceptions, log them as warnings, and return an empty array or null. Listing all
 * servers does not catch exceptions.
 */
using Elvizo.IXNEDEX.SAL;
using Elvizo.IXNEDEX.SAL.Services;
using System.Collections.Generic;
using Elvizo.IXNEDEX.SAL.DataTypes;
using System;
using System.Linq;
using log4net;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Services
{
    public class FileServerServiceImpl : IFileServerService
    {
        private FileServerService fileServerService = ServiceFacade.Instance.FileServerService;
        private static readonly ILog Log = LogManager.GetLogger(typeof(FileServerServiceImpl));

        /// <summary>
        /// Setting this changes which backing service every later call on this object uses.
        /// </summary>
        public FileServerService FileServerService { get => fileServerService; set => fileServerService = value; }

        public DirectoryItem[] FindDirectoryItems(string machineName, string path, string filter)
        {
            DirectoryItem[] directoryItems;
            try
            {
                SAL.DataTypes.DirectoryItem[] directoryItemsFromFileServer = fileServerService.FindDirectoryItems(machineName, path, filter);
                // A null result and a zero-length result both take the empty-array branch, and so
                // does the catch below, so this method never returns null.
                if (directoryItemsFromFileServer != null && directoryItemsFromFileServer.Length != 0)
                {
                    // The output keeps the server result's length and order; for example, three
                    // server items become three SDK items at indices 0 to 2.
                    directoryItems = new DirectoryItem[directoryItemsFromFileServer.Length];
                    for (int i = 0; i < directoryItemsFromFileServer.Length; i++)
                    {
                        SAL.DataTypes.DirectoryItem serverItem = directoryItemsFromFileServer[i];
                        DirectoryItem item = new DirectoryItem
                        {
                            Name = serverItem.name,
                            Directory = serverItem.directory,
                            Size = serverItem.size,
                            LastModifiedDate = serverItem.lastModifiedDate
                        };
                        directoryItems[i] = item;
                    }
                }
                else
                {
                    directoryItems = new DirectoryItem[0];
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the caller gets the same empty array
                // as when nothing matches.
                Log.Warn("fileServerService.FindDirectoryItems " + ex.Message);
                directoryItems = new DirectoryItem[0];
            }
            return directoryItems;
        }

        public FileServerConnection GetDefaultFileServerConnection()
        {
            FileServerConnection resultConnection = null;
            try
            {
                SAL.DataTypes.FileServerConnection defaultFileServerConection = fileServerService.GetDefaultFileServerConnection();
                // If the service returns no default connection, or throws, the result stays null.
                if (defaultFileServerConection != null)
                {
                    resultConnection = new FileServerConnection()
                    {
                        IsDefault = defaultFileServerConection.IsDefault,
                        Name = defaultFileServerConection.Name,
                        Url = defaultFileServerConection.Url
                    };
                }
            }
            catch (Exception ex)
            {
                Log.Warn("fileServerService.GetDefaultFileServerConnection " + ex.Message);
            }
            return resultConnection;
        }

        public List<FileServerConnection> GetFileServers()
        {
            // Unlike the other two methods, this one does not catch exceptions from the service,
            // so they reach the caller; each connection is copied into a new SDK object.
            return fileServerService.GetFileServers().Select(fileServerConnection => new FileServerConnection()
            {
                IsDefault = fileServerConnection.IsDefault,
                Name = fileServerConnection.Name,
                Url = fileServerConnection.Url
            }).ToList();
        }
    }
}
