using System;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Controls.Properties;
using Resources = Elvizo.IXNEDEX.Controls.Properties.Resources;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.Controls.FileBrowser
{
    /// <summary>
    /// Adapts the shared BrowserForm into a job picker: the data-source tree, drive box and
    /// folder-up button are hidden and only a grid of jobs plus a name box remain.
    /// </summary>
    public class JobBrowserView : IBrowserForm
    {
        #region IBrowserForm Members

        private IBrowserData browserData;
        private IBrowserValidation browserValidation;
        private BrowserForm browserForm;
        private string filename;
        private string header;
        private string dataItem;
        private int cellIndex;      // cell index double clicked
        private string jobid;

        private BrowserDataItem[] dataItems;
        private BrowserColumn[] columnNames;

        private System.Collections.ArrayList dataSourcePath = new System.Collections.ArrayList();

        public JobBrowserView()
        {
            // Open and Cancel handlers are wired here, once per instance, while grid handlers are
            // wired in InitializeForm, so InitializeForm must run before ShowDialog or clicks on
            // the grid do nothing.
            browserForm = new BrowserForm();
            browserForm.OnOpenButtonClicked += new EventHandler(browserForm_OnOpenButtonClicked);
            browserForm.OnCancelButtonClicked += new EventHandler(browserForm_OnCancelButtonClicked);
        }

        public void SetBrowserData(IBrowserData data)
        {
            browserData = data;
        }

        public void SetBrowserValidation(IBrowserValidation validation)
        {
            browserValidation = validation;
        }

        /// <summary>
        /// Requires SetBrowserData to have been called first; browserData is dereferenced without a
        /// null check.
        /// </summary>
        public void InitializeForm()
        {
            // Initialize form controls and locations
            browserForm.Location = new System.Drawing.Point(0, 0);
            browserForm.Size = new System.Drawing.Size(635, 300);
            browserForm.MaximizeBox = false;

            // Hide datasource controls
            browserForm.lookinLabel.Visible = false;
            browserForm.treeView2.Visible = false;
            browserForm.dataSourceTextEditor.Visible = false;
            browserForm.folderUpButton.Visible = false;

            browserForm.dataItemsGrid.Location = new System.Drawing.Point(10, 10);
            browserForm.dataItemsGrid.Size = new System.Drawing.Size(610, 180);

            // Controls below the grid are placed from the grid's height, so changing the grid size
            // above moves them all. With a 180 high grid they sit at y = 200 and Cancel at y
            // = 230.
            browserForm.filenameLabel.Location = new System.Drawing.Point(10, browserForm.dataItemsGrid.Size.Height + 20);
            browserForm.openButton.Location = new System.Drawing.Point(browserForm.dataItemsGrid.Right - browserForm.openButton.Width, browserForm.dataItemsGrid.Size.Height + 20);
            browserForm.cancelButton.Location = new System.Drawing.Point(browserForm.openButton.Left, browserForm.openButton.Location.Y + 30);
            // The text box fills the gap between the label and the Open button, less 30 for the
            // margins on both sides.
            browserForm.filenameTextBox.Width = browserForm.openButton.Left - browserForm.filenameLabel.Right - 30;
            browserForm.filenameTextBox.Location = new System.Drawing.Point(browserForm.filenameLabel.Right + 5, browserForm.dataItemsGrid.Size.Height + 20);

            // Change labels
            browserForm.filenameLabel.Text = "Job name:";

            // Creating grid columns based on the typical properties of job - gettiing it from browserData
            columnNames = browserData.GetColumnNames();
            browserForm.CreateColumns(columnNames);

            int i = 0;
            // Assumes the grid columns come in the same order and number as columnNames; a grid
            // with more columns than columnNames throws here.
            foreach (UltraGridColumn column in browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns)
            {
                column.Width = columnNames[i].size;
                // Only the first column, the job name, stays active; the others are disabled so a
                // click can only land on a name cell, and they get a fixed fore colour so disabled
                // text stays readable.
                if (column.Header.Caption != columnNames[0].ColumnName)
                {
                    column.CellActivation = Activation.Disabled;
                    column.CellAppearance.ForeColorDisabled = System.Drawing.Color.FromArgb(0, 78, 152);
                }
                i++;
            }

            browserForm.dataItemsGrid.Click += new EventHandler(dataItemsGrid_Click);
            browserForm.dataItemsGrid.CellDoubleClicked += new Grid.CellDoubleClickedEventHandler(dataItemsGrid_CellDoubleClicked);
            browserForm.dataItemsGrid.AfterSortChange += new BandEventHandler(dataItemsGrid_AfterSortChange);
            browserForm.filenameTextBox.AfterEnterEditMode += new EventHandler(filenameTextBox_AfterEnterEditMode);

            // Must come after CreateColumns, since rows are filled by column name.
            LoadDataItems();
        }

        public DialogResult ShowDialog()
        {
            // The form is disposed right after closing, so this view can show its dialog only
            // once; DialogResult is still readable after Dispose.
            browserForm.ShowDialog();
            browserForm.Dispose();  // For garbage collection when dialog is closed.
            return browserForm.DialogResult;
        }

        public string Header
        {
            get
            {
                return header;
            }
            set
            {
                header = value;
                browserForm.Text = header;
            }
        }

        /// <summary>
        /// A job has no path, separator, data source or machine, so these members return null and
        /// ignore writes.
        /// </summary>
        public string FullPath
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public string FileName
        {
            get
            {
                return filename;
            }
            set
            {
                filename = value;
            }
        }

        public object FileID
        {
            get
            {
                return jobid;
            }
            set
            {
                // Any id object is kept as its string form; a null value becomes an empty string.
                jobid = Convert.ToString(value);
            }
        }

        public string PathSeparator
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public string SelectedDataSource
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public string SelectedMachineName
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public bool FileExistRequired
        {
            set
            {
            }
        }

        #endregion

        
        #region Methods
       

        /// <summary>
        /// Loading entire Data items - Job/Jobs
        /// </summary>
        private void LoadDataItems()
        {
            browserForm.dataTable1.Rows.Clear();
            GetDataItems();
            CreateJobList();
        }

        private void GetDataItems()
        {
            dataItems = browserData.GetDataItems();
        }

        /// <summary>
        /// Create Job items on grid
        /// </summary>
        private void CreateJobList()
        {
            // An empty list disables the Open button, name box and grid instead of leaving an
            // empty grid usable.
            if (dataItems.Length != 0)
            {
                for (int i = 0; i < dataItems.Length; i++)
                {
                    DataRow newRow = browserForm.dataTable1.NewRow();
                    newRow[dataItems[i].Name.ColumnName] = dataItems[i].Name.Value;
                    newRow[dataItems[i].DateModified.ColumnName] = dataItems[i].DateModified.Value;
                    newRow[dataItems[i].ModifiedBy.ColumnName] = dataItems[i].ModifiedBy.Value;
                    newRow[dataItems[i].DateCreated.ColumnName] = dataItems[i].DateCreated.Value;
                    newRow[dataItems[i].CreatedBy.ColumnName] = dataItems[i].CreatedBy.Value;
                    browserForm.dataTable1.Rows.Add(newRow);
                    // Relies on the grid being bound to dataTable1 so that adding row i produces
                    // grid row i; this holds only while the grid is unsorted during loading.
                    UltraGridRow row = browserForm.dataItemsGrid.Rows[i];
                    row.Cells[dataItems[i].Name.ColumnName].Appearance.Image = 3;
                    // The tag keeps the row's index in dataItems, so a click still finds the right
                    // item after the user sorts the grid.
                    row.Cells[dataItems[i].Name.ColumnName].Tag = i;
                }
                // Activating and then deactivating the first row leaves no active cell, so Open
                // does not treat a cell as picked before the user clicks one.
                browserForm.dataItemsGrid.Rows[0].Activated = true;
                browserForm.dataItemsGrid.Rows[0].Activated = false;
                EnableControls(true);
            }
            else
               EnableControls(false);
            
        }

        private void OpenFile()
        {
            filename = dataItem;
            // An empty name never closes the dialog; the form stays open with no result.
            if (filename != "")
            {
                browserForm.DialogResult = DialogResult.OK;
                browserForm.Close();
            }
        }

        /// <summary>
        /// Checking if the current active cell is the one which holds Job_Name - 
        /// return true if Job_Name is the current cell
        /// </summary>
        /// <returns></returns>
        private bool IsCellActive()
        {
            UltraGridCell activeCell = browserForm.dataItemsGrid.ActiveCell;
            if (activeCell == null)
                return false;

            // Only the job name column (index 0) counts as a selection.
            if (activeCell.Column.Index != 0)
                return false;

            return true;
        }

        /// <summary>
        /// check if name is present in Dataitems - return true if the name passed is there in the Dataitems else returns false
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool IsNameOndataItems(string name)
        {
            for (int i = 0; i < dataItems.Length; i++)
            {
                if (dataItems[i].Name.Value == name)
                {
                    // Side effect: on a match cellIndex moves to that item, so a later
                    // dataItems[cellIndex] read gets the typed job. Names are compared exactly,
                    // case included; the first match wins.
                    cellIndex = i;
                    return true;
                }
            }

            return false;
        }

        private void EnableControls(bool enable)
        {
            this.browserForm.openButton.Enabled = enable;
            this.browserForm.filenameLabel.Enabled = enable;
            this.browserForm.filenameTextBox.Enabled = enable;
            this.browserForm.dataItemsGrid.Enabled = enable;
        }

        #endregion

        /// <summary>
        /// Grid item single clicked - Selects the cell and Sets the Job_Name text box with the cell value, 
        /// it holds the current Job_name selected and also the index of the row item for recognition 
        /// while pulling up dataitems
        /// </summary>
        #region Events

        private void dataItemsGrid_Click(object sender, EventArgs e)
        {
            UltraGridCell activeCell = browserForm.dataItemsGrid.ActiveCell;

            if (activeCell == null)
                return;

            if (activeCell.Column.Index != 0)
                return;

            activeCell.Selected = true;

            // Column 0 is always filled from Name.Value, so this assumes the value is never null.
            browserForm.filenameTextBox.Text = activeCell.Value.ToString();
            dataItem = activeCell.Value.ToString();
            // The tag is read back as an int, which holds only for cells tagged by CreateJobList.
            cellIndex = (int)activeCell.Tag;
        }

        private void dataItemsGrid_AfterSortChange(object sender, BandEventArgs e)
        {
            // Sorting can leave a cell active; clearing it as in CreateJobList keeps Open from
            // treating it as a selection.
            if (dataItems.Length != 0)
            {
                browserForm.dataItemsGrid.Rows[0].Activated = true;
                browserForm.dataItemsGrid.Rows[0].Activated = false;
            }
        }

        private void filenameTextBox_AfterEnterEditMode(object sender, EventArgs e)
        {
            UltraGridCell activeCell = browserForm.dataItemsGrid.ActiveCell;

            if (activeCell == null)
                return;

            if (activeCell.Column.Index != 0)
                return;

            activeCell.Selected = false;
            activeCell.Activated = false;
        }

        /// <summary>
        /// OpenbuttonClick - Opens the chosen item - checks if the Filename exist on data items by IsNameOndataItems 
        /// - Otherwise checks if the cell item is selected - If so calls Opoenfile
        /// </summary>
        private void browserForm_OnOpenButtonClicked(object sender, EventArgs e)
        {
            // With an empty name box the id comes from the last clicked or matched item (index 0
            // by default); otherwise the typed name is held until the chosen job's id replaces it
            // below.
            if (browserForm.filenameTextBox.Text.Trim() == string.Empty)
            {
                jobid = Convert.ToString(dataItems[cellIndex].Id);
            }
            else
            {
                jobid = browserForm.filenameTextBox.Text;
            }

            // Without an active name cell, for example when Enter is pressed or text is typed, the
            // typed name must match a loaded job or an error message is shown and the dialog stays
            // open.
            if (!IsCellActive())    // enter pressed instead of doubleclick
            {
                if (browserForm.filenameTextBox.Text == "")
                    return;

                dataItem = browserForm.filenameTextBox.Text;
                if (!IsNameOndataItems(dataItem))
                {
                    MessageBox.Show(string.Format(Resources.JobFindErrorMsg, browserForm.filenameTextBox.Text), Resources.JobDesignerCaption);
                    return;
                }
            }

            jobid = Convert.ToString(dataItems[cellIndex].Id);
            OpenFile();
        }

        private void browserForm_OnCancelButtonClicked(object sender, EventArgs e)
        {
            browserForm.DialogResult = DialogResult.Cancel;
            browserForm.Close();
        }

        private void dataItemsGrid_CellDoubleClicked(object sender, CellDoubleClickEventArgs e)
        {
            // Double clicks on the disabled columns are ignored.
            if (e.ColumnIndex != 0) // Check if the Active Cell is different from the Job_Name Col - To be safe
                return;

            if (!IsCellActive())    // to be safe
            {
                return;
            }
            // The id is taken from cellIndex as set by the single-click handler that runs before
            // the double click.
            jobid = Convert.ToString(dataItems[cellIndex].Id);
            OpenFile();
        }

        #endregion
    }
}
