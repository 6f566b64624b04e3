/*
 * Contract the plug-in SDK offers for listing file servers, getting the default one, and searching
 * directory entries.
 */
using System.Collections.Generic;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Services
{
    public interface IFileServerService
    {
        FileServerConnection GetDefaultFileServerConnection();
        List<FileServerConnection> GetFileServers();
        DirectoryItem[] FindDirectoryItems(string machineName, string path, string fileName);
    }
}
