/*
 * Forwards folder add, rename, move and delete requests to a FolderManager and keeps the server's
 * root folder list in memory. A reset flag, true at construction, marks that list stale. Each
 * successful change sets it, and so does each RefreshEvent delivered through the event mediator;
 * GetRootFolders goes back to the server only while the flag is set. Manager failures are rethrown
 * as FolderServiceException, and each folder operation logs its start and end tick counts at debug
 * level.
 */
using System;
using static System.Environment;
using Spring.Caching;
using log4net;
using Elvizo.IXNEDEX.ApplicationShell.Events;
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;
using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.SAL.Services.Internal;

namespace Elvizo.IXNEDEX.SAL.Services {
    public class FolderService : IFolderService, IEventSubscriber {
        private static readonly ILog log = LogManager.GetLogger(typeof(FolderService));
        private EventHelper eventHelper;
        private FolderManager folderManager;
        /// <summary>
        /// Holds the last collection built by GetRootFolders. It is returned as it is while reset
        /// is false, so repeated calls share one instance.
        /// </summary>
        private FolderCollection rootFolders;

        public IEventMediator EventMediator {
            get { return eventHelper.EventMediator; }
            set { eventHelper.EventMediator = value; }
        }

        /// <summary>
        /// Starts true, so the first GetRootFolders call always goes to the server.
        /// </summary>
        bool reset = true;

        public FolderService()
        {
            folderManager = new FolderManager();
            InitializeEventSubscriptions();
            log.Debug("Constructed");
        }

        private void InitializeEventSubscriptions()
        {
            // Only RefreshEvent is subscribed. The helper holds these subscriptions, along with
            // the mediator assigned later through EventMediator.
            IEventSubscription[] subscriptions = new IEventSubscription[]
                        {
                            new EventSubscription(typeof(RefreshEvent), OnRefreshEvent)
                        };
            eventHelper = new EventHelper(subscriptions);
        }

        private void OnRefreshEvent(IApplicationEvent applicationEvent) {
            log.Debug("RefreshEvent received");
            // This only marks the cache stale; the reload happens on the next GetRootFolders call.
            reset = true;
        }

        public void AddFolder(Folder folder, string parentId) {
            // TickCount counts milliseconds since system start, so a start of 1000 and a
            // completion of 1250 means the call took 250 ms.
            log.DebugFormat("AddFolder started at {0}", TickCount);
            log.DebugFormat("AddFolder called, folder id {0}, parent id {1}", folder._ID, parentId);
            try {
                folderManager.addFolder(folder, parentId);
                // Set only after the manager call returns, so a failed change leaves the cached
                // roots as they were.
                reset = true;
            } catch (Exception e) {
                throw new FolderServiceException(e);
            } finally {
                log.DebugFormat("AddFolder completed at {0}", TickCount);
            }
        }

        public void RenameFolder(string folderID, string newName) {
            log.DebugFormat("RenameFolder started at {0}", TickCount);
            try {
                folderManager.renameFolder(folderID, newName);
                reset = true;
            } catch (Exception e) {
                throw new FolderServiceException(e);
            } finally {
                log.DebugFormat("RenameFolder completed at {0}", TickCount);
            }
        }

        public void MoveFolder(string folderID, string parentId) {
            log.DebugFormat("MoveFolder started at {0}", TickCount);
            try {
                folderManager.moveFolder(folderID, parentId);
                reset = true;
            } catch (Exception e) {
                throw new FolderServiceException(e);
            } finally {
                log.DebugFormat("MoveFolder completed at {0}", TickCount);
            }
        }

        public void DeleteFolder(string folderID) {
            log.DebugFormat("DeleteFolder started at {0}", TickCount);
            try {
                folderManager.deleteFolder(folderID);
                reset = true;
            } catch (Exception e) {
                throw new FolderServiceException(e);
            } finally {
                log.DebugFormat("DeleteFolder completed at {0}", TickCount);
            }
        }

        public FolderCollection GetRootFolders() {
            log.DebugFormat("GetRootFolders started at {0}", TickCount);
            try {
                if (reset) {
                    log.Debug("Root folders reset. Going to server.");
                    var folders = folderManager.getRootFolders();
                    var collection = new FolderCollection();
                    // If the manager returns null, the result is an empty collection rather than
                    // null.
                    if (folders != null) {
                        foreach (var folder in folders) {
                            collection.Add(folder);
                        }
                    }
                    rootFolders = collection;
                    // Cleared only after the new collection is stored. If fetching throws, reset
                    // stays true and the next call tries the server again.
                    reset = false;
                }
            } catch (Exception e) {
                throw new FolderServiceException(e);
            } finally {
                log.DebugFormat("GetRootFolders completed at {0}", TickCount);
            }
            return rootFolders;
        }
    }
}
