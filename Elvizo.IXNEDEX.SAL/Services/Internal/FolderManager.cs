using System;
using Elvizo.IXNEDEX.SAL.AuthorizedServices;
using Elvizo.IXNEDEX.SAL.DataTypes;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
    /// <summary>
    /// Provides operations for managing folder structure.
    /// </summary>
    internal class FolderManager
    {
        /// <summary>
        /// Folder proxies are converted with the "Folders" namespace.
        /// </summary>
        private FolderService service;

        public FolderManager()
        {
            service = new FolderService();
        }

        #region folder operations

        /// <summary>
        /// Adds a new folder whose parent is this folder.
        /// </summary>
        /// <param name="arg0">The folder to add.</param>
        /// <param name="parentId">The id of the parent folder.</param>
        public void addFolder(Folder arg0, string parentId)
        {
            // The service takes the parent id first, which is the reverse of this method's
            // parameter order.
            service.addFolder(parentId, ServiceFacade.Instance.ConvertToWS(arg0, "Elvizo.IXNEDEX.WebServiceProxies.Folders") as WebServiceProxies.Folders.Folder);
        }

        /// <summary>
        /// Renames a folder.
        /// </summary>
        /// <param name="folderId">The id of the folder to rename.</param>
        /// <param name="newName">The new name of the folder.</param>
        public void renameFolder(String folderId, String newName)
        {
            service.renameFolder(folderId, newName);
        }

        /// <summary>
        /// Moves a folder to a new parent.
        /// </summary>
        /// <param name="folderId">The id the folder to move.</param>
        /// <param name="parentId">The id of new parent folder.</param>
        public void moveFolder(String folderId, String parentId)
        {
            service.moveFolder(folderId, parentId);
        }

        /// <summary>
        /// Deletes a folder and any child folders and clears the associations between the folders and any objects.
        /// </summary>
        /// <param name="arg0">The id of the folder to delete.</param>
        public void deleteFolder(string arg0)
        {
            service.deleteFolder(arg0);
        }

        /// <summary>
        /// Gets all root folders.
        /// </summary>
        /// <returns>The root folders.</returns>
        public Folder[] getRootFolders() 
        {
            return ServiceFacade.Instance.ConvertArrayToOM(service.getRootFolders(), typeof(Folder)) as Folder[];
        }

        #endregion
    }
}
