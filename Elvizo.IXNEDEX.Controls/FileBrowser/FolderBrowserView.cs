using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabbedMdi;

namespace Elvizo.IXNEDEX.Controls.FileBrowser
{
	/// <summary>
	/// This class implements the IBrowserForm interface and will integrate into the
	/// Data Browser Framework.  By implementing the IBrowserForm interface, the DataBrowser
	/// Framework will handle all calls to the different properties and methods needed to retrieve data
	/// from an Browsser view.
	/// </summary>
	public class FolderBrowserView : IBrowserForm
	{
		#region Member Variables

		// Holds the instance of BrowserFileData.  This instance communicates with the .NET Server
		// to retrieve files, directories, and other information.
		private BrowserFileData browserData;

		// The implementation of the IBrowserValidation provided to the view by the DataBrowser Framework.
		private IBrowserValidation	browserValidation;

		// The instance of our Browser Form.
		private BrowserForm  browserForm;

		// The currently selected IO Server.
		private UltraTreeNode selectedHostNode;

		// The currently selected DataItem.
		private string dataItem;

		// The column info in the grid to be sortable.
		private BrowserColumn SortColumn1 = new BrowserColumn();
		private BrowserColumn SortColumn2 = new BrowserColumn();
		private BrowserColumn SortColumn3 = new BrowserColumn();


		// The user entered full path (drive + directory sections).
		private string fullPath;

		// The current selected datasource.
		private string selectedDataSource;


		// Array holding the directory sections of the path.
		private ArrayList dataSourcePath = new ArrayList();

		// The path separator char that the UNS uses to split the drive from the directory.
		private string pathseparator;


		// The file name.
		private string filename;


		// The header of the Browser Form.
		private string header;


		// Flag indicating that Required is set.
		public bool fileIsRequired;


		// Array that holds the DataItems returned by UNS.
		private BrowserDataItem[] dataItems;

		// Indicates the selected cell index of the grid.
		private int cellIndex;

		// Array that holds the available IO Servers for the current server and user name.
		private StringCollection IOServers;

		// Array that holds the column names detailing the name, size, and modified date of data items.
		private BrowserColumn[] columnNames;

		// The characters treated as wildcards in a file name.
		private string wildcards = "*&?$";

		// Flag to determine which index of the arrow is to be use when the sort indicator changes to none.
		bool bSortColumn1;
		SortIndicator siColumn1;
		#endregion

		#region Constructor

		/// <summary>
		/// The Constructor for creating the Browser View.
		/// </summary>
		public FolderBrowserView()
		{
			browserForm = new BrowserForm();
			browserForm.OnFolderUpButtonClicked += new System.EventHandler(this.browserForm_OnFolderUpButtonClicked);
			browserForm.OntreeView2AfterSelect += new AfterNodeSelectEventHandler(this.browserForm_OntreeView2AfterSelect);
			browserForm.OnOpenButtonClicked += new System.EventHandler(this.browserForm_OnOpenButtonClicked);
			browserForm.OnCancelButtonClicked += new System.EventHandler(this.browserForm_OnCancelButtonClicked);
		}


		#endregion

		#region Public Methods

		/// <summary>
		///  This method sets the data by which the IBrowserData interface details.  The IBrowserData is a combination of
		/// the Machine, UserName, Password, Domain, and DataSource which will be used to create the connection to the
		/// .NET Data Server.
		/// </summary>
		/// <param name="data"></param>
		public void SetBrowserData(IBrowserData data)
		{
			// The cast throws if the framework passes any other IBrowserData implementation.
			browserData = (BrowserFileData) data;
		}

		/// <summary>
		///	  This method sets the innstance of IBrowserValidation that is implemented by the DataBrowser Framework.
		/// The IBrowserForm will need to call this object directly to notify the system of the new initial value.
		/// </summary>
		/// <param name="validation"></param>
		public void SetBrowserValidation(IBrowserValidation validation)
		{
			browserValidation = validation;
		}

		/// <summary>
		/// This method is called right before the IBrowserForm is shown so that you may initialize the
		///	form at that time.
		/// </summary>
		public void InitializeForm()
		{
			// set size	and location of dialog
			browserForm.ClientSize = new System.Drawing.Size(505, 400);
			browserForm.Location = new System.Drawing.Point(0, 0);
			browserForm.MaximizeBox = false;
			browserForm.dataItemsGrid.Size = new System.Drawing.Size(480, 275);

			// Set size and location of controls
			browserForm.filenameLabel.Location = new Point(browserForm.dataItemsGrid.Left, browserForm.dataItemsGrid.Size.Height + 50);
			browserForm.openButton.Location = new Point(browserForm.dataItemsGrid.Right - browserForm.openButton.Width, browserForm.dataItemsGrid.Size.Height + 50);
			browserForm.cancelButton.Location = new Point(browserForm.openButton.Left, browserForm.openButton.Location.Y + 30);
			browserForm.filenameTextBox.Width = browserForm.openButton.Left - browserForm.filenameLabel.Right - 30;
			browserForm.filenameTextBox.Location = new Point(browserForm.filenameLabel.Right + 5, browserForm.dataItemsGrid.Size.Height + 50);

			// The initial order is by name, ascending.
			SortColumn1.sorted = true;
			SortColumn1.Indicator = SortIndicator.Ascending;

			columnNames = browserData.GetColumnNames();
			browserForm.CreateColumns(columnNames);

			int i = 0;
			// This assumes the grid's columns are in the same order as columnNames, since i
			// indexes both.
			foreach(UltraGridColumn oColumn in browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns)
			{
				oColumn.Width = columnNames[i].size;

				// Set all columns to be disabled except for the first column.
				if(oColumn.Header.Caption != columnNames[0].ColumnName)
				{
					oColumn.CellActivation = Activation.Disabled;
					oColumn.CellAppearance.ForeColorDisabled = Color.FromArgb(0, 78, 152);
				}

				i++;
			}

			DataColumn column = new DataColumn("NameSorted");
			browserForm.dataTable1.Columns.AddRange(new DataColumn[]{column});
			// This is a hidden helper column holding the folder/file sort key built in
			// CreateFileList.
			browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns["NameSorted"].Hidden = true;			

			browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns["NameSorted"].SortIndicator = SortIndicator.Ascending;

			//Set File Name text to selected after clicking a expanded cell.
			browserForm.filenameTextBox.AfterEnterEditMode += new System.EventHandler(this.filenameTextBox_AfterEnterEditMode);

			// Create the folder up button.
			browserForm.folderUpButton.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
			browserForm.folderUpButton.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
			browserForm.folderUpButton.Appearance.Image = browserForm.imageList1.Images[4];
			browserForm.folderUpButton.Appearance.BorderColor = Color.White;

			// Add events to the grid.
			this.browserForm.dataItemsGrid.Click += new System.EventHandler(this.dataItemsGrid_Click);
			this.browserForm.dataItemsGrid.CellDoubleClicked += new Grid.CellDoubleClickedEventHandler(this.dataItemsGrid_CellDoubleClicked);
			this.browserForm.dataItemsGrid.AfterSortChange += new BandEventHandler(this.dataItemsGrid_AfterSortChange);
			this.browserForm.dataItemsGrid.BeforeSortChange += new BeforeSortChangeEventHandler(this.dataItemsGrid_BeforeSortChange);

			// Load the available IO Servers for the selected hosts.
			LoadIOServers();

			// Load the data items for the given directory.
			LoadDataItems();
		}

		/// <summary>
		/// This method displays the form and returns the dialog result it was closed with.
		/// </summary>
		/// <returns></returns>
		public DialogResult ShowDialog()
		{
			browserForm.ShowDialog();
			browserForm.Dispose();
			return(browserForm.DialogResult);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The Header property sets and returns the header text of the form.
		/// </summary>
		public string Header
		{
			set
			{
				this.header = value;
				browserForm.Text = header;
			}
			get
			{
				return(this.header);
			}
		}

		/// <summary>
		/// This property gets and sets the full path of the backing store, the path separator char used, and the
		/// necessary parts of the path if the FullPath is in the format of "\\drive\directorypath".
		/// </summary>
		public string FullPath
		{
			set
			{
				this.fullPath = value;
				dataSourcePath.Clear();

				if((this.fullPath != null) && (this.fullPath != ""))
				{
					int index;
					// if the path separator start with \\, then it contains a machine name
					if (this.fullPath.StartsWith("\\\\") || this.fullPath.StartsWith("//"))
					{
						// Find the first separator after the two leading ones. The text between
						// them is the data source. For example, "\\srv\dir\f.txt" gives the data
						// source "srv" and leaves "\dir\f.txt".
						index = this.fullPath.IndexOfAny(new char[]{'\\', '/'}, 2);
						this.SelectedDataSource = this.fullPath.Substring(2, index-2).ToLower();
						string item = this.fullPath.Substring(index);
						this.fullPath = item;
					}

					//Split the path
					if(!fullPath.EndsWith(@"\\") && !fullPath.EndsWith("//"))
					{
						index = this.fullPath.LastIndexOfAny(new char[]{'\\', '/'});
						this.FileName = this.fullPath.Substring(index+1);
						this.fullPath = this.fullPath.Substring(0, index);
					}

					// Empty pieces from leading or doubled separators are dropped, so "\a\\b"
					// yields the path list ["a","b"].
					string[] items = this.fullPath.Split('\\', '/');
					foreach(string item in items)
					{
						if(item != "")
							dataSourcePath.Add(item);
					}
				}
			}
			get
			{
				fullPath = "";

				if(!this.IsRootDirectory())
				{
					// The path is rebuilt from dataSourcePath on every read. With ["a","b"] and
					// separator "\" the result is "\a\b\". The root is just the separator.
					for(int i = 0; i < this.dataSourcePath.Count; i++)
					{
						string dataSource = (string)dataSourcePath[i];
						fullPath = fullPath + this.PathSeparator + dataSource;
					}
					fullPath += this.PathSeparator;
				}
				else
					fullPath = this.PathSeparator;
				
				return(this.fullPath);
			}
		}

		/// <summary>
		/// This property sets and returns the File Name of the field.
		/// </summary>
		public string FileName
		{
			get
			{
				return(this.filename);
			}
			set
			{
				this.filename = value;
			}
		}

		/// <summary>
		/// This property returns the value of the File ID.
		/// </summary>
		public object FileID
		{
			get
			{
				// The ID is always 0, and values set are ignored.
				return(0);
			}
			set
			{	// do nothing;
			}
		}

		/// <summary>
		/// This property sets and returns the PathSeparator used to separate the drive section from the
		/// directory path.
		/// </summary>
		public string PathSeparator
		{
			set
			{
				this.pathseparator = value;
			}

			get
			{
				return(this.pathseparator);
			}
		}

		/// <summary>
		/// This property sets and returns the Selected Hostname.
		/// </summary>
		public string SelectedDataSource
		{
			set
			{
				this.selectedDataSource = value;
			}

			get
			{
				return(this.selectedDataSource);
			}
		}

		/// <summary>
		/// This property returns the Selected MachineName.
		/// </summary>
		public string SelectedMachineName
		{
			set
			{	// do nothing
			}

			get
			{
				// This is always null. No machine name is tracked separately from the data source.
				return(null);
			}
		}

		/// <summary>
		/// Specifies whether the entered file should already exist on the .NET Server.
		/// </summary>
		public bool FileExistRequired
		{
			set
			{
				fileIsRequired = value;
			}
		}

		/// <summary>
		/// Specifies whether the entered file should already exist on the .NET Server.  This property has replaced the
		/// FileExistsRequired setting.
		/// </summary>
		public bool Required
		{
			set
			{
				fileIsRequired = value;
			}
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// This method loads the data items of the current path into the grid.
		/// </summary>
		private void LoadDataItems()
		{
			//Clear the datatable of any items.
			browserForm.dataTable1.Rows.Clear();
			
			// An invalid path falls back to the nearest existing parent folder rather than leaving
			// the listing empty.
			if(!IsValidPath() )
			{	
				FindNextFolder();
			}
			else
			{
				GetDataItems();
			}
			
			// At the root there is nothing above, so the up button is disabled.
			if(IsRootDirectory())
			{
				browserForm.folderUpButton.Enabled = false;
			}
			else
			{
				browserForm.folderUpButton.Enabled = true;
			}
			CreateFileList();
			
			UpdateDataSourceTree();

			//Make sure the filename text box is in an empty state.
			browserForm.filenameTextBox.Text = "";
		}

		private void GetDataItems()
		{			
			this.browserData.Path = FullPath;
			this.browserData.DataSource = this.SelectedDataSource;
			// The current file name is sent with the path and data source on every listing
			// request.
			this.browserData.FileName = this.FileName;
			dataItems = this.browserData.GetDataItems();
		}

		/// <summary>
		/// This method load the available IO servers for the current user information and host server.
		/// </summary>
		private void LoadIOServers()
		{
			browserForm.treeView2.Nodes.Clear();
            
			// load the available hosts for the input parameters
			this.IOServers = this.browserData.GetDataSources();
			
			// if there is at least one host available
			if(this.IOServers.Count > 0)
			{
				string text;
				UltraTreeNode node;
				foreach(string data in IOServers)
				{
					if(data != null)
					{
						text = data;
						node = browserForm.treeView2.Nodes.Add(text); 
						node.LeftImages.Add(2);
						node.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
					}
				}
				// The first listed host is the default when no data source was given.
				this.selectedHostNode = browserForm.treeView2.Nodes[0];
			}

			// if the default host is specified by the user, then find it in the host list
			if( (selectedDataSource != "") && (selectedDataSource != null))
			{
				// A data source passed in through FullPath must be one of the listed hosts, or
				// initialization throws.
				if(browserForm.treeView2.Nodes.Exists(selectedDataSource))
				{
					selectedHostNode = browserForm.treeView2.Nodes[selectedDataSource];
				}
				else
				{
					throw(new Exception(selectedDataSource + " " + Properties.Resources.DoesNotExist));
				}
			}

			browserForm.dataSourceTextEditor.Text = this.selectedHostNode.Text;
			browserForm.dataSourceTextEditor.Appearance.Image = this.selectedHostNode.LeftImages[0];
		}

		/// <summary>
		/// This method determines whether the path is the complete path or if it is "\\drive\directory" path.
		/// </summary>
		/// <returns></returns>
		private bool IsRootDirectory()
		{
			if(dataSourcePath.Count > 0)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		///	This method validates in the full path already exists.
		/// </summary>
		/// <returns></returns>
		private bool IsValidPath()
		{
			// False will be returned the given DataItem is not a directory
			browserData.DataSource = SelectedDataSource;

			bool bValidDataSource;
			try
			{
				// An exception from validation counts as an invalid path with a "folder not found"
				// message. A false result shows the "source does not exist" message instead.
				bValidDataSource = this.browserData.ValidatePath(FullPath);
			}
			catch
			{
				MessageBox.Show(Properties.Resources.TheFolder+ " " + FullPath + " " + Properties.Resources.NotFoundPathMessage, Properties.Resources.EnterpriseDesignerTitleBar);
				return false;
			}

			if (bValidDataSource == false)
			{
				MessageBox.Show(Properties.Resources.TheSource + " " + selectedDataSource + " " + Properties.Resources.DoesNotExist, Properties.Resources.EnterpriseDesignerTitleBar);
				
			}
            
			return bValidDataSource;
		}
	   
		/// <summary>
		/// This method fill in the grid with the data items received from .NET.
		/// </summary>
		private void CreateFileList()
		{
			if (dataItems.Length != 0)
			{
				for(int i = 0; i < dataItems.Length; i++)
				{
					DataRow newRow = browserForm.dataTable1.NewRow();

					newRow[dataItems[i].Name.ColumnName] = dataItems[i].Name.Value;

					if(!dataItems[i].IsDirectory)
						newRow[dataItems[i].Size.ColumnName] = dataItems[i].Size.Value;

					newRow[dataItems[i].DateModified.ColumnName] = dataItems[i].DateModified.Value;
					if (dataItems[i].IsDirectory == true)
					 newRow[Properties.Resources.NameSortedColumn] = "0" + dataItems[i].Name.Value;
					else
					 newRow[Properties.Resources.NameSortedColumn] = "1" + dataItems[i].Name.Value;
					browserForm.dataTable1.Rows.Add(newRow);

					UltraGridRow row = browserForm.dataItemsGrid.Rows[i];
					if(dataItems[i].IsDirectory)
					{
						row.Cells[dataItems[i].Name.ColumnName].Appearance.Image = 0;
					}
					else
					{
						row.Cells[dataItems[i].Name.ColumnName].Appearance.Image = 1;
					}
					// The tag holds the row's index into dataItems, fixed when the row is added.
					// Click handlers read it back, so the mapping still holds after the grid
					// re-sorts the rows.
					row.Cells[dataItems[i].Name.ColumnName].Tag = i;
				}
				SortBySelectedColumn();
				// Activating row 0 and then deactivating it leaves no active row after a reload.
				// IsCellActive then returns false, so the Open button acts on the file name text
				// box rather than on a stale cell.
				browserForm.dataItemsGrid.Rows[0].Activated = true;
				browserForm.dataItemsGrid.Rows[0].Activated = false;
			}
		}

		/// <summary>
		/// This method opens a folder that was clicked, by creating a node for the folder and
		/// calling LoadDataItems.
		/// </summary>
		private void OpenFolder()
		{
			dataSourcePath.Add(dataItem);
			LoadDataItems();
		}

		/// <summary>
		/// This method opens a file that was clicked, by closing the Browser Window.
		/// </summary>
		private void OpenFile()
		{
			if(filename != "")
			{
				this.browserForm.DialogResult = DialogResult.OK;
				browserForm.Close();
			}
		}

		private void SortBySelectedColumn()
		{
			if(SortColumn1.sorted)
			{
				browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns[Properties.Resources.NameSortedColumn].SortIndicator = SortColumn1.Indicator;
			}
			else if(SortColumn2.sorted)
			{
				browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns[Properties.Resources.SizeColumn].SortIndicator = SortColumn2.Indicator;
			}
			else if(SortColumn3.sorted)
			{
				browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns[Properties.Resources.DateColumn].SortIndicator = SortColumn3.Indicator;
			}
		}

		/// <summary>
		/// This method does is remove the last directory in the path when navigating from one folder to another.
		/// RemoveAt is then call on the last directory in the array to remove it.  In a case where the last node is the root
		/// node, then fullpath is simply set to "".
		/// </summary>
		private void GoUpAFolder()
		{
			// Leaving a folder drops only the last segment. At the root, the FullPath setter
			// clears the path and file name parsing yields nothing.
			if(!IsRootDirectory())
			{
				dataSourcePath.RemoveAt(dataSourcePath.Count - 1);
			}
			else
			{
				FullPath="";
			}
		}

		/// <summary>
		/// This method sets the full path a to previous folder until a valid path is found.
		/// </summary>
		private void FindNextFolder()
		{
			bool bValidPath = false;
			if(!IsRootDirectory())
			{
				// Trim the last path segment until the server returns items for the path. The
				// deepest existing folder is shown instead of failing.
				while(!bValidPath)
				{
					try
					{
						GetDataItems();
						bValidPath = true;
					}
					catch
					{
						bValidPath = false;
						if(IsRootDirectory())
						{
							dataItems = new BrowserDataItem[0];
							break;
						}
						dataSourcePath.RemoveAt(dataSourcePath.Count - 1);
					}
				}
			}
			else
			{
				try
				{
					GetDataItems();
				}
				catch
				{
					dataItems = new BrowserDataItem[0];
				}
			}
		}

		/// <summary>
		/// This method does is create new nodes in the dataSourceView treeView by enumerating through the
		/// the Context.  Then it sets the DataSourceTextBox to the textbox of the current node.
		/// </summary>
		private void UpdateDataSourceTree()
		{
			browserForm.Text = Header + " - " + FullPath;
			// The selected host's subtree is rebuilt as a single chain, one node per path segment.
			// The last node becomes the text editor's shown entry.
			this.selectedHostNode.Nodes.Clear();
			if(!IsRootDirectory())
			{
                UltraTreeNode node = selectedHostNode;
				node.Expanded = true;
				for(int i = 0; i < this.dataSourcePath.Count; i++)
				{
					string dataSource = (string)dataSourcePath[i];
					UltraTreeNode newNode = new UltraTreeNode();
					newNode.Text = dataSource;
					newNode.Expanded = true;
					newNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
					newNode.LeftImages.Add(0);
					node.Nodes.AddRange(new UltraTreeNode[]{newNode});
					node = newNode;
				}

				browserForm.dataSourceTextEditor.Text = node.Text;
				browserForm.dataSourceTextEditor.Appearance.Image = node.LeftImages[0];
			}
			else
			{
				browserForm.dataSourceTextEditor.Text = selectedHostNode.Text;
				browserForm.dataSourceTextEditor.Appearance.Image = selectedHostNode.LeftImages[0];
			}
		}

		/// <summary>
		/// This method check if the selected cell is active.
		/// </summary>
		/// <returns>bool</returns>
		private bool IsCellActive()
		{
			UltraGridCell cell = browserForm.dataItemsGrid.ActiveCell;
			if(cell == null) return false;
			if(cell.Column.Index != 0) return false;
			return true;
		}

		
		/// <summary>
		/// This method determine if the datasource is a directory or not.
		/// </summary>
		/// <returns></returns>
		private bool IsObjectDirectory()
		{
			// This depends on cellIndex having been set by a grid click or by IsNameOndataItems.
			if (dataItems[cellIndex].IsDirectory == true)
				return true;
			else
				return false;
		}
        
		/// <summary>
		/// This method verifies if the name was found in the dataitems array.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		private bool IsNameOndataItems(string name)
		{
			for(int i=0; i < dataItems.Length; i++)
			{
				if(dataItems[i].Name.Value == name)
				{
					// The first name equal by ordinal, case-sensitive string comparison wins. Its
					// index is kept for IsObjectDirectory.
					cellIndex = i;
					return true;
				}   
			}
			return false;
		}

		#endregion

		#region Events

		#region dataItemsGrid Events

		/// <summary>
		/// This event brings the name of the selected cell to the FileName Textbox and the index of the selected
		/// cell into the dataItem varable.  This is so that the DataSource__Click event does not have to be calculated twice for the
		/// the same cell index.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataItemsGrid_Click(object sender, System.EventArgs e)
		{
			UltraGridCell thisCell = browserForm.dataItemsGrid.ActiveCell;
			if (thisCell == null) return;
			if(thisCell.Column.Index != 0) return;
			thisCell.Selected = true;
			// The tag maps the displayed row back to its dataItems entry whatever the current sort
			// order.
			cellIndex = (int)thisCell.Tag;
			// Folders leave the text box empty so that Open navigates into them rather than
			// treating the name as a file.
			if(!dataItems[cellIndex].IsDirectory)
				browserForm.filenameTextBox.Text = thisCell.Value.ToString();
			else
				browserForm.filenameTextBox.Text = "";

			dataItem = thisCell.Value.ToString();
			cellIndex = (int)thisCell.Tag;
			
		}
		
		/// <summary>
		/// This event sorts the columns by the selected column header name on the grid
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataItemsGrid_AfterSortChange(object sender, BandEventArgs e)
		{
			if (dataItems.Length != 0)
			{
				// The Name sort is toggled by hand from the previous indicator kept in siColumn1.
				// None or Descending becomes Ascending, and Ascending becomes Descending.
				if(bSortColumn1)
				{
					switch(siColumn1)
					{
						case SortIndicator.Disabled:
							break;
						case SortIndicator.None:
						case SortIndicator.Descending:
							browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns["NameSorted"].SortIndicator = SortIndicator.Ascending;
							break;
						case SortIndicator.Ascending:
							browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns["NameSorted"].SortIndicator = SortIndicator.Descending;
							break;
					}
				}
				// Remember the NameSorted indicator so the next Name header click can flip it. The
				// three BrowserColumn indicators are copied so SortBySelectedColumn can reapply
				// the same order after a reload.
				siColumn1 = browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns["NameSorted"].SortIndicator;
				this.SortColumn1.Indicator = browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns["NameSorted"].SortIndicator;
				this.SortColumn2.Indicator = browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns["Size"].SortIndicator;
				this.SortColumn3.Indicator = browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns["Date"].SortIndicator;
				browserForm.dataItemsGrid.Rows[0].Activated = true;
				browserForm.dataItemsGrid.Rows[0].Activated = false;
			}
		}

		/// <summary>
		/// This event defines the column to be sorted.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataItemsGrid_BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
		{
			// This is reset on every sort so that Size and Date sorts skip the Name toggle in
			// AfterSortChange.
			bSortColumn1 = false;
			switch(e.SortedColumns[0].Header.Caption)
			{
				case "Name":
					// A click on the Name header does not sort that column itself. The grid's sort
					// is cleared, and AfterSortChange drives the hidden NameSorted column instead,
					// so folders stay grouped ahead of files.
					e.SortedColumns.Clear();
					bSortColumn1 = true;
					this.SortColumn1.sorted = true;
					this.SortColumn2.sorted = false;
					this.SortColumn3.sorted = false;
					break;

				case "Size":
					this.SortColumn2.sorted = true;
					this.SortColumn1.sorted = false;
					this.SortColumn3.sorted = false;
					break;

				case "Date":
					this.SortColumn3.sorted = true;
					this.SortColumn2.sorted = false;
					this.SortColumn1.sorted = false;
					break;
			}
		}

		/// <summary>
		/// This event sets the focus, when user enters edit mode, to the text box on the bottom.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void filenameTextBox_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			UltraGridCell activeCell = browserForm.dataItemsGrid.ActiveCell;
			if(activeCell == null) return;
			if(activeCell.Column.Index != 0) return;
			activeCell.Selected = false;
			activeCell.Activated = false;
		}
		#endregion
		#region folderUpButton Events

		/// <summary>
		/// This event is called when the user presses the Folder Up button.  The GoUpAFolder method will be called
		/// to move up a level in the directory structure.  The LoadDataItems method will then be called to
		/// load the next level of data item objects.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void browserForm_OnFolderUpButtonClicked(object sender, EventArgs e)
		{
			// A wildcard pattern is kept across navigation so it still applies in the next folder.
			// A plain file name is cleared.
			if(!HasWildCharacters(filename))
				filename = "";
			GoUpAFolder();
			LoadDataItems();
			HighlighTextBox(filename);
		}
		#endregion
		#region dataSourceView treeView2 Events

		/// <summary>
		/// This event sets the new fullpath from the selected node.  The LoadDataItems is called to load the data items
		/// from the new selected node.
		/// The Text and the Image of the selected node are set into the dataSourceTextEditor.  Then the
		/// focus is set to the dataSourceTextEditor.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void browserForm_OntreeView2AfterSelect(object sender, SelectEventArgs e)
		{
			// This applies the same wildcard rule as the folder up button.
			if(!HasWildCharacters(filename))
				filename = "";
			if(e.NewSelections.Count == 0) return;

			if(e.NewSelections[0].IsRootLevelNode)
			{
				selectedHostNode = e.NewSelections[0];
				// Selecting a host resets the path to its root.
				SelectedDataSource = selectedHostNode.Text;
				FullPath= "";
			}
			else
			{
				string fullpath = e.NewSelections[0].FullPath;
				// The tree's FullPath starts with the host node's text. Prefixing "//" makes the
				// setter take that first segment as the data source. The trailing separator makes
				// the setter clear FileName. For example, "srv\dir" becomes "//srv\dir\", giving
				// source "srv" and path ["dir"].
				fullpath = "//" + fullpath + PathSeparator;
				FullPath = fullpath;
			}
			
			browserForm.dataSourceTextEditor.Text = e.NewSelections[0].Text;
			browserForm.dataSourceTextEditor.Appearance.Image = e.NewSelections[0].LeftImages[0];
			
			try
			{
				// Load errors from a tree selection are dropped. LoadDataItems has already cleared
				// the grid by then, so the grid may stay empty.
				LoadDataItems();
			}
			catch(Exception)
			{
				// silently suppress the error. 
			}
			browserForm.dataSourceTextEditor.Focus();
			browserForm.dataSourceTextEditor.SelectAll();
			HighlighTextBox(filename);
		}
		#endregion
		#region openButton Events

		/// <summary>
		/// This event adds a ndoe if a folder is selected.  If a file is selected, the file is opened and the browser window closes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void browserForm_OnOpenButtonClicked(object sender, EventArgs e)
		{
			bool bWildCardValid = false;
			string tempFullPath = FullPath;
			
			// The file name is cleared first. It is then set only from the active cell or from the
			// text box, so an earlier name is never reused.
			filename = "";

			if(IsCellActive())
			{
				if(IsObjectDirectory())
				{
					OpenFolder();
				}
				else
				{
					filename=dataItem;
					OpenFile();
				}
			}
			//if the filename is not empty
			else if(browserForm.filenameTextBox.Text != "")
			{

				
				// Text containing a separator is treated as a path. The FullPath setter also sets
				// FileName from the last segment. The previous path is kept in tempFullPath so it
				// can be restored if the new one is invalid.
				if (browserForm.filenameTextBox.Text.IndexOfAny(new char[]{'\\', '/'}) >-1)
				{
					FullPath = browserForm.filenameTextBox.Text;
				}
				else
				{
					filename = browserForm.filenameTextBox.Text;
				}

				//Check to see if there are any wild cards, in the EntryOldFile
				if (HasWildCharacters(filename) == true)
				{
					bWildCardValid = true;
				}
				else
				{
					bWildCardValid = false;
				}

				if(IsValidPath())
				{
					if(bWildCardValid == false)
					{
						//if the text is in any of the datasource, then open this file
						if(dataItem != "" && IsNameOndataItems(filename))
						{
							if(IsObjectDirectory())
							{
								dataItem = filename;
								filename = "";
								OpenFolder();
							}
							else
							{
								OpenFile();
							}
						}
							//This is  a brand new name for the file that does not exist in the datasource
						else
						{
							// When an existing file is required, an unknown name only reloads the
							// folder and reselects the typed name. Otherwise the new name is
							// accepted.
							if(fileIsRequired)
							{
								LoadDataItems();
								HighlighTextBox(filename);
							}
							else
							{
								OpenFile();
							}

						}
					}
					else
					{
						// A wildcard name never closes the dialog. It reloads the listing with the
						// pattern passed to the server through FileName.
						LoadDataItems();
						HighlighTextBox(filename);
					}
				}
				else
				{
					FullPath = tempFullPath;
					LoadDataItems();
					HighlighTextBox(filename);
				}
			}
			else
				LoadDataItems();
            
		}
		#endregion
		#region cancelButton Events

		/// <summary>
		/// This event closes the form when the user has pressed the CANCEL button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void browserForm_OnCancelButtonClicked(object sender, EventArgs e)
		{
			this.browserForm.DialogResult = DialogResult.Cancel;
			browserForm.Close();			
		}
		#endregion
		#region Supporting Methods

		/// <summary>
		/// This method highlights the highlights the text passed into it if the name passed in is not empty or null.
		/// </summary>
		/// <param name="name"></param>
		private void HighlighTextBox(string name)
		{
			// A null or empty name leaves the text box as LoadDataItems left it.
			if((name != "") && (name != null))
			{
				browserForm.filenameTextBox.Text = name;
				browserForm.filenameTextBox.Select();
			}
		}

		/// <summary>
		///  Will return true if the FileName contains any wildcards in it.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		private bool HasWildCharacters(string name)
		{
			//Test for Wildcards
			char[] wildChars = wildcards.ToCharArray();
			// A null name counts as having no wildcards.
			if (name != null && name.IndexOfAny(wildChars)>-1)
			{
				return true;
			}

			return false;
		}
		#endregion
		#region doubleClicked Events

		private void dataItemsGrid_CellDoubleClicked(object sender, CellDoubleClickEventArgs e)
		{
			// Only double clicks on the name column open items.
			if(e.ColumnIndex != 0) return;
			if(!IsCellActive()) return;
			if(IsObjectDirectory())
			{
				OpenFolder();
			}
			else
			{
				filename=dataItem;
				OpenFile();
			}
		}

		#endregion
		#endregion
	}


	/// <summary>
	/// Summary description for LongDataItem.
	/// </summary>
	public class LongDataItem
	{
		public LongDataItem()
		{
		}

		private long itemValue;
		
		/// <summary>
		/// Gets and Sets the value of the data item
		/// </summary>
		public long Value
		{
			set
			{
				itemValue = value;
			}
			get
			{
				return (itemValue);
			}
		}

		private string columnName;
		
		/// <summary>
		/// Gets and Sets the column name.
		/// </summary>
		public string ColumnName
		{
			set
			{
				columnName = value;
			}
			get
			{
				return (columnName);
			}
		}
	}


	/// <summary>
	/// Summary description for ServerItem.
	/// </summary>
	public class ServerItem
	{
		private string _NumericIP = string.Empty;
		private string _HostName = string.Empty;
		private int _Port = 0;
		private string _DisplayString = string.Empty;

		public ServerItem()
		{
		}

		public string NumericIP 
		{
			get { return _NumericIP; }
			set {_NumericIP = value; }
		}
		public string HostName
		{
			get { return _HostName; }
			set {_HostName = value; }
		}
		public int Port
		{
			get { return _Port; }
			set {_Port = value;}
		}
		public string DisplayString
		{
			get
			{
				// A blank or whitespace-only display string falls back to ToString.
				if (_DisplayString.Trim().Length == 0)
					return this.ToString();
				else
					return _DisplayString;
			}
			set { _DisplayString = value; }
		}

	
		public string ToNumericHostAndPort() 
		{
			string retVal = string.Empty;

			if (_NumericIP.Trim().Length == 0)
				return string.Empty;

			retVal = _NumericIP.Trim();

			if (_Port > 0)
				retVal += ":"+ _Port.ToString();

			return retVal;
		}


		public override string ToString()
		{	
			string szDisplaName = string.Empty;

			// The host name is preferred, then the IP, then the default machine name. The port is
			// appended only when positive.
			if (_HostName.Trim().Length == 0)
			{
				if (_NumericIP.Trim().Length == 0)
					szDisplaName = Controls.Properties.Resources.DefaultMachineName;
				else
					szDisplaName = _NumericIP ;
			}
			else
			{
				szDisplaName = _HostName;
			}

			if (_Port > 0)
			{
				szDisplaName += ":" + _Port.ToString();
			}

			return szDisplaName;
		}
	}

}
