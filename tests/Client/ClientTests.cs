using System.Linq;
using System.Windows.Forms;
using Client;
using Elvizo.IXNEDEX.Managers.Authentication;
using Elvizo.IXNEDEX.SAL;
using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.SAL.Services;
using Xunit;

namespace Elvizo.IXNEDEX.Tests.Client
{
    // P1
    [Collection("Server")]
    public class ClientTests
    {
        private readonly ServerFixture server;

        public ClientTests(ServerFixture server)
        {
            this.server = server;
        }

        static ToolStripMenuItem Command(MainWindow window, string text)
        {
            return window.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripMenuItem>())
                .Single(i => i.Text == text);
        }

        [Fact]
        public void StartOpensTheMainWindowWhoseRefreshDropsTheCaches()
        {
            AuthenticationContext login = AuthenticationContext.GetInstance();
            login.Username = "admin";
            login.Password = "admin";
            login.Host = "127.0.0.1";
            login.Port = server.Port;
            try
            {
                var application = new ClientApplication();
                Assert.True(application.Start());
                using (var window = new MainWindow(application))
                {
                    window.Show();
                    Assert.True(window.Loaded);
                    IFolderService folders = ServiceFacade.Instance.FolderServices;
                    FolderCollection cached = folders.GetRootFolders();
                    new FolderService().AddFolder(new Folder { label = "Added elsewhere" }, null);
                    application.InMemoryCache.Insert("key", "value");
                    Assert.Same(cached, folders.GetRootFolders());

                    Command(window, "Re&fresh").PerformClick();

                    Folder added = folders.GetRootFolders().Cast<Folder>().Single(f => f.label == "Added elsewhere");
                    Assert.Equal(0, application.InMemoryCache.Count);
                    folders.DeleteFolder(added.ID);
                    window.Close();
                }
            }
            finally
            {
                login.Username = null;
            }
        }
    }
}
