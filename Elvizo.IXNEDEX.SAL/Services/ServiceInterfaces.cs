/*
 * Declares the client-side contracts that ServiceFacade hands out, one per service area; of these,
 * only the account service can be replaced through a facade setter.
 */
using System.Collections.Generic;
using Elvizo.IXNEDEX.SAL.DataTypes;

namespace Elvizo.IXNEDEX.SAL.Services
{
    public interface IAccountManagerService
    {
        void Initialize();
        string[] Authenticate(string user, string password);
    }

    public interface ITokenService
    {
        AccessToken GetAccessToken(long ttlInMillis = 0);
        void Logout();
    }

    public interface IFolderService
    {
        /// <summary>
        /// Takes the folder first and the parent id second, the reverse of the order of the proxy
        /// addFolder arguments.
        /// </summary>
        void AddFolder(Folder folder, string parentId);
        void RenameFolder(string folderID, string newName);
        void MoveFolder(string folderID, string parentId);
        void DeleteFolder(string folderID);
        FolderCollection GetRootFolders();
    }

    public interface IServerService
    {
        string GetServerVersion();
        string GetServerDisplayVersion();
        void testRemoteServerByName(string name);
        List<RemoteServerDescriptor> listRemoteServerDescriptors();
    }

    public interface ILocalSystemService
    {
        IList<RootDirectory> GetRootDirectories();
        /// <summary>
        /// Mirrors the proxy's isMountsEnabled and setMountsEnabled pair.
        /// </summary>
        bool MountsEnabled { get; set; }
    }
}
