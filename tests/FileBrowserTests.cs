/*
 * Drives the file and job browser dialogs from the test thread: Run hands the shown form to a step
 * delegate through Dialogs.Answer, then rethrows any failure after ShowDialog returns. Each test
 * gets its own folder with a subfolder and three files, which is deleted afterwards. Browse runs
 * one fixed sequence of listing, folder changes and filtering against either a local or a remote
 * place, so both place tests share the same expected listings. The view tests nest a second Run to
 * answer the message box that a bad entry opens while the browser is still up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Controls.FileBrowser;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Services;
using Xunit;
using ComboBox = Elvizo.IXNEDEX.Controls.ComboBox;

namespace Elvizo.IXNEDEX.Tests
{
    /// <summary>
    /// Shares the ServerFixture, which the place tests log in through, with every other test in the
    /// "Server" collection.
    /// </summary>
    [Collection("Server")]
    public class FileBrowserTests : IDisposable
    {
        private readonly ServerFixture server;
        private readonly string dir;

        public FileBrowserTests(ServerFixture server)
        {
            this.server = server;
            // Below the root of the stand-in's file server "datahost".
            dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "browse" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "c.txt"), "c");
            File.WriteAllText(Path.Combine(dir, "d.csv"), "d");
            File.WriteAllText(Path.Combine(dir, "sub", "a.txt"), "a");
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        // Runs the steps inside the shown dialog; a failing step, or a dialog left open, fails the test.
        static T Run<T>(string formType, Action<Form> steps, Func<T> show)
        {
            Exception error = null;
            T result = Dialogs.Answer(formType, form =>
            {
                try { steps(form); }
                catch (Exception e) { error = e; }
                // A form still open after the steps would leave ShowDialog blocked, so it counts
                // as a failure and is closed.
                if (form.Visible)
                {
                    // An exception from the steps takes precedence over the stayed-open error.
                    error = error ?? new Exception(formType + " stayed open");
                    form.Close();
                }
            }, show);
            if (error != null)
                throw new Exception("Step failed", error);
            return result;
        }

        // The text of a framework message box (Mono keeps it in a field).
        static string Message(Form box)
        {
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            // Closing the box here lets the enclosing Run see the message box as no longer
            // visible.
            box.Close();
            return text;
        }

        static string[] Items(Form form)
        {
            return ((ListView)Dialogs.Find(form, "dataItemsListView")).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        // Types into the focused name box and presses Open.
        static void Enter(Form form, string text)
        {
            Control box = Dialogs.Find(form, "filenameTextBox");
            box.Focus();
            box.Text = text;
            ((IButtonControl)Dialogs.Find(form, "openButton")).PerformClick();
        }

        // Lists the folder, goes into "sub" and back up, filters by type (the filter stays shown) and picks c.txt.
        static List<string[]> Browse(OpenFileForm openForm, string folder)
        {
            var seen = new List<string[]>();
            // The snapshots are taken in order: 0 is the folder, 1 is inside sub, 2 is back up, 3
            // is filtered, and 4 is the filter value.
            Assert.Equal(DialogResult.OK, Run("OpenFileForm", form =>
            {
                Enter(form, folder);
                seen.Add(Items(form));
                ((ListView)Dialogs.Find(form, "dataItemsListView")).Items.Cast<ListViewItem>().Single(i => i.Text == "sub").Selected = true;
                // With sub selected, an empty name opens the selected folder.
                Enter(form, "");
                seen.Add(Items(form));
                ((IButtonControl)Dialogs.Find(form, "folderUpButton")).PerformClick();
                seen.Add(Items(form));
                var types = (ComboBox)Dialogs.Find(form, "fileTypeComboBox");
                types.Value = "*.txt";
                seen.Add(Items(form));
                seen.Add(new[] { (string)types.Value });
                Enter(form, "c.txt");
            }, () => openForm.ShowDialog()));
            return seen;
        }

        [Fact]
        public void LocalPlaceBrowsesAFolderAndReturnsTheChosenFile()
        {
            server.Login();
            var place = new LocalFilePlace();
            var seen = Browse(new OpenFileForm { Places = new IPlace[] { place }, CheckFileExists = true }, dir);

            // Folders are listed before files, and the *.txt filter keeps sub while dropping
            // d.csv.
            Assert.Equal(new[] { "sub", "c.txt", "d.csv" }, seen[0]);
            Assert.Equal(new[] { "a.txt" }, seen[1]);
            Assert.Equal(seen[0], seen[2]);
            Assert.Equal(new[] { "sub", "c.txt" }, seen[3]);
            Assert.Equal(new[] { "*.txt" }, seen[4]);
            Assert.Equal(Path.Combine(dir, "c.txt"), PathFormatter.FormatFullPath(place.CurrentLocationDescriptor, place.CurrentDataItemName));
            // Setting a full path as the item name moves the location with it, so the formatted
            // path is the new file.
            place.CurrentDataItemName = Path.Combine(dir, "sub", "a.txt");
            Assert.Equal(Path.Combine(dir, "sub", "a.txt"), PathFormatter.FormatFullPath(place.CurrentLocationDescriptor, place.CurrentDataItemName));
        }

        [Fact]
        public void RemotePlaceBrowsesTheFileServerAndReturnsTheChosenFile()
        {
            server.Login();
            var place = new RemoteFilePlace(FileServerServiceFactory.Instance.FileServerService) { CurrentMachineName = "datahost" };
            // The remote path is relative to the file server's root, so it is "/" plus the folder
            // name.
            var seen = Browse(new OpenFileForm { Places = new IPlace[] { place }, CheckFileExists = true }, "/" + Path.GetFileName(dir));

            Assert.Equal(new[] { "sub", "c.txt", "d.csv" }, seen[0]);
            Assert.Equal(new[] { "a.txt" }, seen[1]);
            Assert.Equal(seen[0], seen[2]);
            Assert.Equal(new[] { "sub", "c.txt" }, seen[3]);
            Assert.Equal(new[] { "*.txt" }, seen[4]);
            Assert.Equal("datahost", place.CurrentMachineName);
            var location = new LocationDescriptor { Drive = "srv", Path = "srv/srv-docs/in" };
            // The first path element repeats the drive and is left out of the relative elements.
            Assert.Equal(new[] { "srv-docs", "in" }, location.DataSourceRelativePathElements.Cast<string>());
            // The remote full path is joined with "/" separators.
            Assert.Equal("/" + Path.GetFileName(dir) + "/c.txt", PathFormatter.FormatFullPath(place.CurrentLocationDescriptor, place.CurrentDataItemName));
        }

        [Fact]
        public void FileBrowseViewReturnsThePickedFileAndRejectsABadPath()
        {
            var view = new FileBrowserView { PathSeparator = "/", SelectedDataSource = "/", FileName = "", FullPath = dir + "/" };
            view.SetBrowserData(new BrowserLocalFileData());
            view.InitializeForm();
            string message = null;
            Assert.Equal(DialogResult.OK, Run("BrowserForm", form =>
            {
                // The inner Run's show step is the bad entry, which blocks until the inner step
                // has read and closed the message box.
                Run("MessageBoxForm", box => message = Message(box), () =>
                {
                    Enter(form, "/nowhere/x.txt");
                    return 0;
                });
                Enter(form, "c.txt");
            }, view.ShowDialog));

            Assert.Equal("Folder /nowhere/ {0} does not exist", message);
            // The failed entry leaves FullPath at the starting folder.
            Assert.Equal(dir + "/", view.FullPath);
            Assert.Equal("c.txt", view.FileName);
        }

        [Fact]
        public void JobBrowseViewReturnsThePickedJob()
        {
            var columns = new[] { "Name", "Modified", "ModifiedBy", "Created", "CreatedBy" }
                .Select((name, i) => new BrowserColumn { ColumnName = name, ColumnType = i % 2 == 1 ? typeof(DateTime) : typeof(string), size = 100 }).ToArray();
            var jobs = new[] { "Nightly", "Weekly" }.Select((name, i) =>
            {
                // Ids start at 1, so Nightly is 1 and Weekly is 2, which FileID returns as "2".
                var item = new BrowserDataItem { Id = i + 1 };
                item.Name.Value = name;
                item.Name.ColumnName = "Name";
                item.DateModified.ColumnName = "Modified";
                item.ModifiedBy.ColumnName = "ModifiedBy";
                item.DateCreated.ColumnName = "Created";
                item.CreatedBy.ColumnName = "CreatedBy";
                return item;
            }).ToArray();
            var view = new JobBrowserView();
            // GetColumnNames returns the columns, and every other call returns the two jobs.
            view.SetBrowserData(Fake.Of<IBrowserData>((method, args) => method.Name == "GetColumnNames" ? (object)columns : jobs));
            view.InitializeForm();
            string message = null;
            Assert.Equal(DialogResult.OK, Run("BrowserForm", form =>
            {
                Run("MessageBoxForm", box => message = Message(box), () =>
                {
                    // A name that matches no job opens the not-found message.
                    Enter(form, "Monthly");
                    return 0;
                });
                Enter(form, "Weekly");
            }, view.ShowDialog));

            Assert.Equal("Specified file or folder was not found", message);
            Assert.Equal("Weekly", view.FileName);
            Assert.Equal("2", view.FileID);
        }
    }
}
