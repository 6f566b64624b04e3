/*
 * Checks the folder service against the server by adding a nested folder, then renaming, moving
 * and deleting it. It also checks the service's cached root tree, which stays the same object
 * until a RefreshEvent reaches the service through the event mediator it was given.
 */
using System.Linq;
using Elvizo.IXNEDEX.ApplicationShell.Events;
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;
using Elvizo.IXNEDEX.SAL;
using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.SAL.Services;
using Xunit;

namespace Elvizo.IXNEDEX.Tests.Sal
{
    [Collection("Server")]
    public class FolderTests
    {
        private readonly ServerFixture server;

        public FolderTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Looks only at direct children, not deeper levels; a null collection or no match gives
        /// null.
        /// </summary>
        private static Folder Named(FolderCollection folders, string label)
        {
            return folders == null ? null : folders.Cast<Folder>().FirstOrDefault(f => f.label == label);
        }

        [Fact]
        public void FoldersChangeOnTheServerAndTheCacheIsDroppedOnRefresh()
        {
            server.Login();
            var mediator = new EventMediator();
            var service = (FolderService)ServiceFacade.Instance.FolderServices;
            // The RefreshEvent fired below reaches the service only through this mediator.
            service.EventMediator = mediator;

            // The child is sent inside the parent in one call, and the server must give the parent
            // an ID and keep the child.
            service.AddFolder(new Folder { label = "Jobs", items = new FolderCollection { new Folder { label = "Daily" } } }, null);
            var jobs = Named(service.GetRootFolders(), "Jobs");
            Assert.NotNull(jobs.ID);
            Assert.Equal("Daily", jobs.items[0].label);

            service.RenameFolder(jobs.ID, "Nightly");
            service.MoveFolder(jobs.ID, "2");
            var roots = service.GetRootFolders();
            // After the move the folder is no longer a root and must be found under System, then
            // Samples, under its new name.
            Assert.Null(Named(roots, "Nightly"));
            Assert.NotNull(Named(Named(Named(roots, "System").items, "Samples").items, "Nightly"));

            service.DeleteFolder(jobs.ID);
            // A second delete of the same ID must fail with a FolderServiceException whose message
            // says the folder is unknown.
            var e = Assert.Throws<FolderServiceException>(() => service.DeleteFolder(jobs.ID));
            Assert.Contains("Unknown folder", e.Message);

            // Another client's change shows only after a refresh.
            var cached = service.GetRootFolders();
            // A separate FolderService instance acts as the other client; its add goes to the
            // server while the first service keeps its cached tree.
            new FolderService().AddFolder(new Folder { label = "Other" }, null);
            Assert.Same(cached, service.GetRootFolders());
            mediator.FireEvent(new RefreshEvent());
            var other = Named(service.GetRootFolders(), "Other");
            Assert.NotNull(other);
            // The extra folder is removed so that no folder this test added is left on the shared
            // server.
            service.DeleteFolder(other.ID);
        }
    }
}
