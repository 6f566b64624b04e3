/*
 * Unit tests for the shared WinForms control library: theming, the list box, the record previews
 * and the test run of the settings preview. Each test puts its controls on a form that is shown,
 * so window handles exist and events fire as they would in the application. Mouse input is
 * simulated by invoking Control's protected handlers through reflection. The preview service is a
 * Fake that records the tables it is sent and answers with a computed result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Common.Applications.Dataflow.Preview;
using Elvizo.IXNEDEX.Controls;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewStage;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using Field = Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.Field;
using ListBox = Elvizo.IXNEDEX.Controls.ListBox;

namespace Elvizo.IXNEDEX.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// Raises a control's protected mouse handlers as a click (or double-click) at a point would.
        /// </summary>
        static void Click(Control control, Point point, bool twice = false)
        {
            // Clicks is 2 for a double-click; the point is in the control's client coordinates and
            // the wheel delta is 0.
            var args = new MouseEventArgs(MouseButtons.Left, twice ? 2 : 1, point.X, point.Y, 0);
            // Handlers run in the order a real click raises them: down, up, then Click or
            // DoubleClick; the mouse handlers get the MouseEventArgs and the click handlers
            // EventArgs.Empty. Because these methods are virtual, invoking Control's MethodInfo
            // runs the control's own overrides.
            foreach (string handler in twice ? new[] { "OnMouseDown", "OnMouseUp", "OnDoubleClick" } : new[] { "OnMouseDown", "OnMouseUp", "OnClick" })
                typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(control, new object[] { handler == "OnDoubleClick" || handler == "OnClick" ? EventArgs.Empty : args });
        }

        [Fact]
        public void ThemedControlsOpenOnAForm()
        {
            // The theme loaded by default must give a Button the system control color, and a
            // Button's Font must be the very object the Default category returns.
            Theme theme = Theme.GetTheme();
            Assert.Equal(SystemColors.Control.ToArgb(), ((Color)theme.ControlProperty("Button", "BackColor")).ToArgb());
            Assert.Same(theme.ControlProperty("Default", "Font"), theme.ControlProperty("Button", "Font"));
            // Location ends in the file extension; cutting its last four characters gives the path
            // without it, which LoadTheme takes with a namespace and a theme name.
            string tests = typeof(ControlsTests).Assembly.Location, library = typeof(Theme).Assembly.Location;
            // A theme without a Default category is rejected with a ThemeException carrying this
            // message.
            var error = Assert.Throws<ThemeException>(() => Theme.LoadTheme(tests.Substring(0, tests.Length - 4), "Elvizo.IXNEDEX.Tests", "BadTheme"));
            Assert.Equal("The theme has no Default category.", error.Message);
            // Loads the library's DefaultTheme before the controls below are created.
            Theme.LoadTheme(library.Substring(0, library.Length - 4), "Elvizo.IXNEDEX.Controls", "DefaultTheme");

            var controls = new Control[]
            {
                new Elvizo.IXNEDEX.Controls.Button(), new Elvizo.IXNEDEX.Controls.CheckBox(), new Elvizo.IXNEDEX.Controls.ComboBox(),
                new ComboEditor(), new DropDownButton(), new ExplorerBar(), new NumericEditor(), new PasswordEditor(),
                new Elvizo.IXNEDEX.Controls.ProgressBar(), new Elvizo.IXNEDEX.Controls.ScrollBar(), new Elvizo.IXNEDEX.Controls.StatusBar(),
                new Elvizo.IXNEDEX.Controls.TabControl(), new TextEditor(), new Elvizo.IXNEDEX.Controls.TreeView(), new UltraTextBox(),
                new Elvizo.IXNEDEX.Controls.Label(), new HeaderLabel(), new GroupLabel(), new TitleLabel(), new BevelLabel(),
                new Elvizo.IXNEDEX.Controls.Panel(), new Elvizo.IXNEDEX.Controls.PropertyGrid(), new Elvizo.IXNEDEX.Controls.RadioButton(),
                new Elvizo.IXNEDEX.Controls.CheckedListBox(), new Elvizo.IXNEDEX.Controls.UserControl(), new BevelCheckBox(),
                new DetailButton(), new Grid(), new ListBox(), new ImageListBox(), new GridTree(), new Elvizo.IXNEDEX.Controls.ListView(),
                new Elvizo.IXNEDEX.Controls.BindableListView.BindableListView(), new ComboCheckBox(), new ImageComboBox(),
                new InsertVariableControl(), new DelimitedRecordPreview(), new FixedRecordPreview(80), new SettingsPreviewControl()
            };
            // Showing the form and pumping messages must create a handle for every control; the
            // type name is the failure message, so it names the control that did not open.
            using (var form = new ThemeForm())
            {
                form.Controls.AddRange(controls);
                form.Show();
                Application.DoEvents();
                Assert.All(controls, c => Assert.True(c.IsHandleCreated, c.GetType().Name));
            }
        }

        /// <summary>
        /// Exposes the protected OnKeyUp so a key press can be raised without real keyboard input.
        /// </summary>
        class KeyListBox : ListBox
        {
            public void Press(Keys key) { OnKeyUp(new KeyEventArgs(key)); }
        }

        [Fact]
        public void ListBoxAddsChecksMovesAndSelects()
        {
            using (var form = new Form())
            {
                // CheckBoxes is on so items can be added checked and toggled with Space.
                var list = new KeyListBox { CheckBoxes = true };
                form.Controls.Add(list);
                form.Show();
                var selected = new List<int>();
                var checkedChanges = new List<Tuple<int, bool>>();
                list.OnItemSelected += (s, e) => selected.Add(e.ItemIndex);
                list.OnCheckBoxValueChanged += (s, e) => checkedChanges.Add(Tuple.Create(e.ItemIndex, e.NewValue));

                list.AddItem("a");
                // AddItem(true, ...) adds b already checked; InsertItem(0) then puts first ahead
                // of it, giving first, a, b.
                list.AddItem(true, "b");
                list.InsertItem(0, "first");
                Assert.Equal(new object[] { "first", "a", "b" }, list.Items);
                Assert.Equal(new object[] { "b" }, list.CheckedItems);

                // Selecting index 1 raises OnItemSelected once, with that index.
                list.SelectItem(1);
                Assert.Equal(new[] { 1 }, selected);
                // Space toggles the selected item a, reported as (1, true); CheckedItems follows
                // item order, so it reads a, b.
                list.Press(Keys.Space);
                Assert.Equal(Tuple.Create(1, true), checkedChanges.Single());
                Assert.Equal(new object[] { "a", "b" }, list.CheckedItems);

                // Moving a from index 1 down swaps it with b, and its check moves with it to index
                // 2.
                list.MoveSelectedItemDown();
                Assert.Equal(new object[] { "first", "b", "a" }, list.Items);
                Assert.True(list.GetItemChecked(2));
                // Deleting first leaves b and a, so two items.
                list.DeleteItem(0);
                Assert.Equal(2, list.ItemCount);

                // After the ascending sort the order is a, b, so index 1 selects b.
                list.Sort(SortOrder.Ascending);
                list.SelectedIndex = 1;
                Assert.Equal(1, list.SelectedItemsCount);
                Assert.Equal("b", list.SelectedItem);
                // -1 clears the selection, so no item counts as selected.
                list.SelectedIndex = -1;
                Assert.Equal(0, list.SelectedItemsCount);
            }
        }

        [Fact]
        public void DelimitedPreviewReportsTheDoubleClickedColumn()
        {
            // The fixed size gives the docked grid room to lay out and display the cell that is
            // clicked below.
            using (var form = new Form { Size = new Size(600, 300) })
            {
                var preview = new DelimitedRecordPreview { Dock = DockStyle.Fill };
                form.Controls.Add(preview);
                form.Show();
                var data = new PreviewData();
                // Name sits at position 1 and City at position 2; one record fills both.
                data.PreviewColumns.Add(new PreviewDelimitedColumn("Name", 1));
                data.PreviewColumns.Add(new PreviewDelimitedColumn("City", 2));
                data.PreviewRecords.Add(new PreviewRecord(new[] { "Ann", "Oslo" }));
                preview.PreviewData = data;
                // Lets the grid bind and lay out before cell rectangles are read.
                Application.DoEvents();
                RecordPreviewEventArg selected = null;
                preview.ColumnSelected += (s, e) => selected = e;

                var grid = preview.Controls.OfType<UltraGrid>().Single();
                // Cell (1, 0) is the City cell of the only row; the click lands 5 pixels inside
                // its top-left corner.
                Rectangle cell = grid.GetCellDisplayRectangle(1, 0, false);
                Point point = new Point(cell.X + 5, cell.Y + 5);
                // A click and then a double-click are raised at the same point; afterwards the
                // cell must be selected and ColumnSelected must have fired.
                Click(grid, point);
                Click(grid, point, true);
                Assert.True(grid[1, 0].Selected);

                // The event reports the PreviewDelimitedColumn itself, not a grid index: grid
                // column 1 maps back to Position 2 and name City.
                var column = Assert.IsType<PreviewDelimitedColumn>(selected.Column);
                Assert.Equal(2, column.Position);
                Assert.Equal("City", column.Name);
            }
        }

        [Fact]
        public void TestRunSendsTheTypedRowsAndShowsTheResult()
        {
            List<DataTable> sent = null;
            // The fake answers any call with this handler: it keeps the fourth argument, the input
            // tables, and returns one DataSet whose table upper-cases each Street and adds an
            // Internal column holding x.
            var service = Fake.Of<IPreviewStageService>((m, a) =>
            {
                sent = ((ICollection<DataTable>)a[3]).ToList();
                var result = new DataTable();
                result.Columns.Add("Street");
                result.Columns.Add("Internal");
                foreach (DataRow row in sent[0].Rows)
                    result.Rows.Add(((string)row["Street"]).ToUpper(), "x");
                var set = new DataSet();
                set.Tables.Add(result);
                return new List<DataSet> { set };
            });
            using (var form = new Form())
            {
                var control = new SettingsPreviewControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                // The control reaches the service through this context, so the fake above is what
                // the run calls.
                control.Context = Fake.Context(service);
                // A stage name, empty settings and two field lists, each holding one string Street
                // field.
                control.Initialize("Stage", "<settings/>", new List<IField> { new Field("Street", "string") },
                    new List<IField> { new Field("Street", "string") });
                var input = (UltraGrid)control.Controls.Find("inputUltraGrid", true).Single();
                // MaxInputRows is 1, so of the two streets typed below only the first is sent, as
                // the first assertion checks.
                control.MaxInputRows = 1;
                foreach (string street in new[] { "main st", "second st" })
                {
                    // Each street is typed into column 0 of the last row; the text is set and
                    // committed only if BeginEdit succeeds.
                    input.CurrentCell = input[0, input.RowCount - 1];
                    if (input.BeginEdit(true)) { input.EditingControl.Text = street; input.EndEdit(); }
                }
                control.OverrideInputPortCount = 1;
                ((System.Windows.Forms.Button)control.Controls.Find("previewButton", true).Single()).PerformClick();

                // Exactly one table reached the service, and it holds only "main st".
                Assert.Equal(new object[] { "main st" }, sent.Single().Rows.Cast<DataRow>().Select(r => r["Street"]));
                var results = (UltraGrid)control.Controls.Find("resultsUltraGrid", true).Single();
                // The result grid shows the fake's upper-cased street and hides the Internal
                // column, which is not among the fields given to Initialize.
                Assert.Equal("MAIN ST", results.Rows[0].Cells["Street"].Value);
                Assert.True(results.DisplayLayout.Bands[0].Columns["Internal"].Hidden);
            }
        }
    }
}
