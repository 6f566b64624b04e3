using System.Linq;
using System.Windows.Forms;
using Client;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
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

        /// <summary>Clicks a menu command; the window runs its click once the message loop turns.</summary>
        static void Command(MainWindow window, string text)
        {
            // Searches one level down: every top-level menu item's drop-down items, matched on the
            // exact text including the ampersand mnemonic (for example "Re&fresh"); Single throws
            // unless exactly one item matches.
            window.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripMenuItem>())
                .Single(i => i.Text == text).PerformClick();
            // Pumps pending messages so the command has finished before the caller's next
            // assertion.
            Application.DoEvents();
        }

        /// <summary>
        /// Starts the Client with a programmatic login against the stand-in.
        /// </summary>
        ClientApplication Start()
        {
            // The login lives in a process-wide singleton and keeps these values after the test,
            // which is why each test resets Username in finally.
            AuthenticationContext login = AuthenticationContext.GetInstance();
            login.Username = "admin";
            login.Password = "admin";
            login.Host = "127.0.0.1";
            login.Port = server.Port;
            var application = new ClientApplication();
            // Start reports success as a bool, so a failed login or startup fails the test here.
            Assert.True(application.Start());
            return application;
        }

        [Fact]
        public void StartOpensTheMainWindowWhoseRefreshDropsTheCaches()
        {
            try
            {
                var application = Start();
                using (var window = new MainWindow(application))
                {
                    window.Show();
                    Assert.True(window.Loaded);
                    IFolderService folders = ServiceFacade.Instance.FolderServices;
                    FolderCollection cached = folders.GetRootFolders();
                    // The folder is added through a separate FolderService instance, not the
                    // facade's, so the list cached on the line above does not yet include it.
                    new FolderService().AddFolder(new Folder { label = "Added elsewhere" }, null);
                    // Seeds the in-memory cache so the refresh can be shown to empty it (Count 0
                    // below).
                    application.InMemoryCache.Insert("key", "value");
                    // Same, not Equal: the facade must hand back the very same collection object,
                    // which shows it is served from a cache and does not see the new folder.
                    Assert.Same(cached, folders.GetRootFolders());

                    Command(window, "Re&fresh");

                    // After Refresh the facade's list must contain the new folder exactly once.
                    Folder added = folders.GetRootFolders().Cast<Folder>().Single(f => f.label == "Added elsewhere");
                    Assert.Equal(0, application.InMemoryCache.Count);
                    // Removes the folder again so other tests on the shared server see its state
                    // unchanged.
                    folders.DeleteFolder(added.ID);
                    window.Close();
                }
            }
            finally
            {
                // Runs even when an assertion fails, so the next Start does not reuse this test's
                // login.
                AuthenticationContext.GetInstance().Username = null;
            }
        }

        // The stage host drives the plug-ins' models, views and localizers.
        [Fact]
        public void StagesShowTheirOptionsSaveRevertAndReportValidation()
        {
            try
            {
                var application = Start();
                using (var window = new MainWindow(application))
                {
                    window.Show();
                    // The palette must hold exactly one top-level node, the plug-in folder, whose
                    // children are the two stages in this order.
                    TreeNode folder = window.Palette.Nodes.Cast<TreeNode>().Single();
                    Assert.Equal("Global Address Validation", folder.Text);
                    Assert.Equal(new[] { "Global Address Validation", "Global Type-Ahead" }, folder.Nodes.Cast<TreeNode>().Select(n => n.Text));

                    // Selecting a palette node makes the window show that stage's view; the cast
                    // fails if the current view is not a StageView.
                    window.Palette.SelectedNode = folder.Nodes[0];
                    var validation = (StageView)window.ShowViewControl.CurrentView;
                    Assert.True(validation.Control.Visible);
                    // IsReadOnly drives the hosted control's Enabled the opposite way: true
                    // disables it, false enables it again.
                    validation.IsReadOnly = true;
                    Assert.False(validation.Control.Enabled);
                    validation.IsReadOnly = false;
                    Assert.True(validation.Control.Enabled);
                    // Find searches all nested controls; Single requires exactly one control with
                    // this name.
                    var accents = (CheckBox)validation.Control.Controls.Find("removeAccentMarksCheckBox", true).Single();
                    accents.Checked = true;
                    // Changing an option marks the view dirty before anything is saved.
                    Assert.True(validation.Dirty);
                    Command(window, "&Save");
                    // Save writes the checked box into the model's options as "Y"; the database
                    // option holds GAV_World although the test never set it.
                    Assert.Equal("Y", ((IStageOptions)validation.Model).Options["RemoveAccentMarks"]);
                    Assert.Equal("GAV_World", ((IStageOptions)validation.Model).Options["Database.GAV"]);
                    accents.Checked = false;
                    // Revert restores the saved state, so the box unchecked after Save comes back
                    // checked.
                    Command(window, "&Revert");
                    Assert.True(accents.Checked);
                    // If the model is not IDynamicMetadata, null is passed and Assert.Contains
                    // fails; otherwise output port 0 must list a PostalCode field.
                    Assert.Contains(validation.Model is IDynamicMetadata ? ((IDynamicMetadata)validation.Model).GetOutputMetadata(0).Cast<IField>() : null,
                        f => f.Name == "PostalCode");

                    window.Palette.SelectedNode = folder.Nodes[1];
                    string report = null;
                    // The handler for a MessageBoxForm copies the text of its textEditor and
                    // clicks OK to close the box, while the last lambda runs Save on the second
                    // stage, which is expected to open that box.
                    Dialogs.Answer("MessageBoxForm", form =>
                    {
                        report = Dialogs.Find(form, "textEditor").Text;
                        Dialogs.Click(form, "OK");
                    }, () => { Command(window, "&Save"); return 0; });
                    // Saving the type-ahead stage must report that no default country is selected.
                    Assert.Contains("No default country is selected.", report);
                    window.Close();
                }
            }
            finally
            {
                AuthenticationContext.GetInstance().Username = null;
            }
        }
    }
}
