/*
 * A FileServerService that reuses the facade's file server manager and answers directory searches
 * through its administrative lookup, without passing the file name pattern on.
 */
using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.WebServiceProxies.FileServerService;

namespace Elvizo.IXNEDEX.SAL.Services
{
    public class LocalSystemBrowsingFileServerService : FileServerService
    {
        public LocalSystemBrowsingFileServerService()
        {
            // The base parameterless constructor runs first and creates its own manager; this line
            // replaces it with the shared one.
            fileServerManager = ServiceFacade.Instance.FileServerService.fileServerManager;
        }

        public override DirectoryItem[] FindDirectoryItems(string connectionName, string dirName, string fileNamePattern)
        {
            return fileServerManager.AdministrativeFindDirectoryItems(connectionName, dirName);
        }
    }
}
