using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using System.Collections.Specialized;
using Elvizo.IXNEDEX.Controls.Properties;
using Resources = Elvizo.IXNEDEX.Controls.Properties.Resources;


namespace Elvizo.IXNEDEX.Controls.FileBrowser
{
	//Public class FileBrowserView implements the IBrowserForm interface. The properties and
	//behavoirs in this class define how data is represented on the browser form.	
	public class FileBrowserView : IBrowserForm
	{
		//Data provider, validation and the form displaying the data
		private IBrowserData browserData;
		private IBrowserValidation browserValidation;
		private BrowserForm browserForm;
		private UltraTreeNode selectedHostNode;

		//SortColumn objects used to track which column is sorted
		private BrowserColumn  SortColumn1 = new BrowserColumn();
		private BrowserColumn  SortColumn2 = new BrowserColumn();
		private BrowserColumn  SortColumn3 = new BrowserColumn();
		
		//ArrayList to contain the contents of the dataSource path 
		//in an array
		private System.Collections.ArrayList dataSourcePath = new System.Collections.ArrayList();
		
		//Private variables designed to define file browser view
		private String fullPath;
		private String selectedDataSource;
		private String selectedMachineName;
		private String pathseparator;
		private String filename;
		private String wildcards = "*&?$";

		//Private variables designed
		private string header;
		private string dataItem;
		public bool fileIsRequired;
		private int cellIndex;
		private bool bSortColumn1 = false;
		private Infragistics.Win.UltraWinGrid.SortIndicator siColumn1;

		//Items, data sources and columns retrieved from the browser data
		private BrowserDataItem[] dataItems;
		private StringCollection IOServers;
		private BrowserColumn[] columnNames;

		public FileBrowserView()
		{
			browserForm = new BrowserForm();
			browserForm.OntreeView2AfterSelect += new AfterNodeSelectEventHandler(this.browserForm_OntreeView2AfterSelect);
			browserForm.OnOpenButtonClicked += new System.EventHandler(this.browserForm_OnOpenButtonClicked);
			browserForm.OnCancelButtonClicked += new System.EventHandler(this.browserForm_OnCancelButtonClicked);
		}

		public void SetBrowserData(IBrowserData data)
		{
			browserData = data; 
		}

		public void SetBrowserValidation(IBrowserValidation validation)
		{
			browserValidation = validation;
		}

		//Forces form to initialize data by calling private procedures.
		public void InitializeForm()
		{
			//Sets the form height,width and location
			//dimensions are in pixels
			browserForm.ClientSize = new Size(505,400);
			browserForm.Location = new Point(0,0);
			browserForm.MaximizeBox = false;
			//Sets the size of "body" of the form
			browserForm.dataItemsGrid.Size = new Size(480,275);
			
			//Sets the location of the upper bottom tile
			browserForm.filenameLabel.Location = new Point(browserForm.dataItemsGrid.Left,browserForm.dataItemsGrid.Size.Height + 50);
			//Set the "Open" button at the end of the form
			browserForm.openButton.Location =  new Point(browserForm.dataItemsGrid.Right - browserForm.openButton.Width,browserForm.dataItemsGrid.Size.Height + 50);;
			browserForm.cancelButton.Location = new Point(browserForm.openButton.Left,browserForm.openButton.Location.Y  + 30);
			//Sets the size of the text box at the bottom	
			browserForm.filenameTextBox.Width =  browserForm.openButton.Left - browserForm.filenameLabel.Right - 30;
			browserForm.filenameTextBox.Location = new Point(browserForm.filenameLabel.Right + 5,browserForm.dataItemsGrid.Size.Height + 50); 
			//The name column is sorted ascending by default
			SortColumn1.sorted = true;
			SortColumn1.Indicator = SortIndicator.Ascending ;
			columnNames = browserData.GetColumnNames();
			//This procedure call to create the columns, properties are set here
			//such as the sort indicator, width, and hidden status. 
			browserForm.CreateColumns(columnNames);
			int i = 0;
			foreach (UltraGridColumn ugc in browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns)
			{
				//Sets the size for all column widths
				ugc.Width = columnNames[i].size;
				//Columns with names different from the main Name column cannot be edited
				if(ugc.Header.Caption != columnNames[0].ColumnName)
				{
					ugc.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
					ugc.CellAppearance.ForeColorDisabled = System.Drawing.Color.FromArgb(0, 78, 152);
				}
				//An iterator value for the sizes
				i++;
			}
			
			
			//New column to work as the "NameSortedColumn"
			DataColumn dc = new DataColumn(Resources.NameSortedColumn);
			//Add new column to the "DataTable" object
			browserForm.dataTable1.Columns.AddRange(new DataColumn[] {dc});
			//Hide this column
			browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns[Resources.NameSortedColumn].Hidden = true;
			//Set it to an ascending order - please, notice that this is just a "sort indicator" 
			//the value is set later. 
			browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns[Resources.NameSortedColumn].SortIndicator = SortIndicator.Ascending;
				
			//For the file Name text box, after entering in in EditMode 
			//move the enventHandler to another procedure.
			browserForm.filenameTextBox.AfterEnterEditMode += new EventHandler(filenameTextBox_AfterEnterEditMode);
			//Appearance of the Up folder button
			browserForm.folderUpButton.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
			browserForm.folderUpButton.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
			browserForm.folderUpButton.Appearance.Image = browserForm.imageList1.Images[4];
			browserForm.folderUpButton.Appearance.BorderColor = Color.White;

			browserForm.dataItemsGrid.Click += new EventHandler(dataItemsGrid_Click);
			browserForm.dataItemsGrid.CellDoubleClicked += new Grid.CellDoubleClickedEventHandler(dataItemsGrid_CellDoubleClicked);
			browserForm.dataItemsGrid.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(dataItemsGrid_AfterSortChange);
			browserForm.dataItemsGrid.BeforeSortChange += 
				new BeforeSortChangeEventHandler(dataItemsGrid_BeforeSortChange);
			
			// Data sources have to be loaded before the tree, and the tree before any path is
			// validated, because LoadIOServers sets selectedHostNode.
			GetDataSources();
			//function to load the IOServers (the tree on the left side)
			LoadIOServers();

			//Validate whether the entered file is a fileName with a directory or not and
			//carry out dummy - if possible - checking before retrieving the dataItems
			if (IsValidPath(FullPath))
			{
				//Gets the data items for the specified path and load up
				//the window
				GetDataItems();
				//If the file is a directory in the data items
				//open that folder
				if (IsNameOndataItems(filename))
				{
					if (IsObjectDirectory())
					{
						dataItem = filename;
						filename = "";
						OpenFolder();
					}
					else
					{
						LoadDataItems();
					}
				}
				else
				{
					//If the filename is a pattern in the root directory
					LoadDataItems();
				}
			}
			else
			{
				//Otherwise find the next closest folder
				//starting by last one
				LoadDataItems();
			}
		}

		//Exposes DialogResult value as a result of the ModalResult property
		public DialogResult ShowDialog()
		{
			
			// DialogResult is read after Dispose; this works because the property is a stored
			// value on the form object.
			browserForm.ShowDialog();	
			//Closes the modal form to its end. The form is placed dispose
			//to prevent memory loosing
			browserForm.Dispose();
			return (browserForm.DialogResult );

		}
		
		//Sets the title of the of the form
		public String Header 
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

		//Gets and sets the complete file name and path for a specific data source
		public String FullPath
		{
			get
			{
				// The path is rebuilt on every read from dataSourcePath, for example ["a","b"]
				// with "\" gives "\a\b\"; at the root it is just the separator.
				fullPath = "";
				//The add file of the tree is not a directory, but the name of the file
				//therefore it must check if the rootdirectory is not empty.

				if (IsRootDirectory() == false)
				{
					//Goes all over the data items collection and concatenate it
					for(int i=0;i < dataSourcePath.Count;i++)
					{
						string pathString = (string)dataSourcePath[i];
						fullPath = fullPath + PathSeparator + pathString;
					}	
					//adds the file path separator at the end of the full path
					//will treat the value later				
					fullPath += PathSeparator;
				}
				else
				{
					fullPath = PathSeparator; 
				}
				return fullPath; 
			}
			// Setting the path parses the value and may also change SelectedDataSource and
			// FileName as a side effect.
			set 
			{ 
				//Extract the path items
				ExtractPathItems(value);
			}
		}

		//Gets and sets the filename for the file open or save as dialog
		public String FileName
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

		//The Id of the file is not tracked, always 0
		public object FileID
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		//Get and sets the path separator used by the user interface to compose the final
		//file / path name on the requested source
		public String PathSeparator
		{
			get
			{
				return pathseparator; 
			}
			set 
			{ 
				pathseparator = value;
			}
		}

		//Get and sets the data source. The data source is the data base the file must be
		//saved or retrieved from
		public String SelectedDataSource
		{
			get
			{
				return selectedDataSource; 
			}
			set
			{ 
				selectedDataSource = value;
			}
		}

		//Get and sets the machine name
		public String SelectedMachineName
		{
			get
			{
				return selectedMachineName; 
			}
			set
			{ 
				selectedMachineName = value;
			}
		}

		//if this is an open file dialog then check immediately if the file exists
		//this way users wont have to wait until they pick a location and click the 
		//"Save" button to determine whether they are not gonna be prompted that
		//such a file does not exist
		public bool FileExistRequired
		{
			// Both FileExistRequired and Required set the same flag.
			set
			{
				fileIsRequired = value;
			}
		}

		public bool Required
		{
			set
			{
				fileIsRequired = value;
			}
		}

		//void LoadDataItems()
		//-------------------
		//This function loads items in the arraylist from the data source and
		//displays them in the DataItemsGrid table.
		private void LoadDataItems()
		{
			//Remove the previous content from the data table
            browserForm.dataTable1.Rows.Clear();
			
			//Find the next closest valid folder or clears up the "break point"
			//making the last folder path valid again
			if (IsValidPath(FullPath) == false)
			{
				//normalize the folders path
				FindNextFolder();
			}
			else
			{
				//Once validate lets go and grab the items 
				GetDataItems();
			}
			//Validate rootdirectory and enable up folder button accordingly
			if (IsRootDirectory() ==  true)
			{
				//If it is on the root directory, disables the up folder button
				browserForm.folderUpButton.Enabled = false;
			}
			else
			{
				browserForm.folderUpButton.Enabled = true;
			}
			
			//Create the file list
			CreateFileList();

			//Update the data source into the IOServers tree
			UpdateDataSourceTree();
			//Highlights the text box by calling the private procedure
			HighlighTextBox(filename);
            
		}

		private void GetDataItems()
		{
			//Retrieve the path of the folder. For storing on the file
			//path
			browserData.Path = FullPath;
			browserData.DataSource = SelectedDataSource;
			//Validates whether the file has wildcards patterns or not
			if (HasWildCharacters (filename) == false)
			{
				//Does not have wildcard, therefore pass-it empty
				browserData.FileName  = "";
			}
			else
			{
				//Has wildcards, therefore pass-it for filter
				browserData.FileName  = FileName ;
			}
			//Sets up the Wait Cursor until the data is retrieved
			Cursor.Current = Cursors.WaitCursor; 
			Cursor.Show();  
			//Call the file browser and retrieves the items from data source
			dataItems = browserData.GetDataItems();
			//Clear the WaitCursor by returning it back to default
			Cursor.Current = Cursors.Default;
			Cursor.Show();  
		}

		private void GetDataSources()
		{
			IOServers = browserData.GetDataSources();
		}

		private void LoadIOServers()
		{
			//Clear the tree View2 to avoid duplication
			browserForm.treeView2.Nodes.Clear();
			String listitem;
			// With no data sources, selectedHostNode keeps its previous value and stays null on
			// the first load.
			if (IOServers.Count > 0)
			{
				//Enumerates all over the string collection
				//adding the machine server if there is any
				foreach (string myEnumerator in IOServers)
				{
					listitem = myEnumerator;
					if(listitem != null)
					{
						UltraTreeNode treeNode = browserForm.treeView2.Nodes.Add(listitem);
						treeNode.LeftImages.Add(2);
						treeNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
					}
				}
				//Once finish the loading set the first node as default in case there
				//is no other data source related with the file system path
				selectedHostNode = browserForm.treeView2.Nodes[0];
			}
			//Loads up any previous data source names is mostly use to handle
			//old-style file names / paths for compatble tasks
			
			if(selectedDataSource != "" && selectedDataSource != null)
			{
				if (browserForm.treeView2.Nodes.Exists(selectedDataSource))
				{
					// Nodes are looked up by key. A saved data source missing from the tree
					// throws, and InitializeForm does not catch it.
					selectedHostNode = browserForm.treeView2.Nodes[selectedDataSource];
				}
				else
				{
					throw new Exception(selectedDataSource + " " + Resources.DoesNotExist);
				}
			}


			//Set the selected host node as default when we come in to start the browser window
			browserForm.dataSourceTextEditor.Text = selectedHostNode.Text;
			browserForm.dataSourceTextEditor.Appearance.Image = selectedHostNode.LeftImages[0];

		}

		//This procedure Returns true if the folder tree is at the root
		//Or False if folders are more than one
		private bool IsRootDirectory()
		{
			// The root is defined as an empty dataSourcePath.
			if(dataSourcePath.Count > 0)
			{
				return false;
			}
			return true;
		}

		//This procedure returns True if any given path exists or false if it
		//does not. 
		private bool IsValidPath(string path)
		{
			bool aux = true;
			browserData.DataSource = SelectedDataSource;
			try
			{
				aux = browserData.ValidatePath(path);
			}
			catch
			{
				aux = false;
			}

			return aux;

		}

		// This procedure creates the data items found in the data source
		//contains info about the method used to sort the columns by name
		private void CreateFileList()
		{
			//A plain file name that is not among the items keeps only the folders
			if(filename != null && filename != "" && HasWildCharacters(filename) == false
				&& IsNameOndataItems(filename) == false)
			{
				FilterDataItems();
			}

			if(dataItems.Length != 0)
			{
				for(int i=0;i<dataItems.Length;i++)
				{
					//Generate a new DataRow for every dataItems
                    DataRow row = browserForm.dataTable1.NewRow();
					//Initialize row by setting the value of the dataRow[columnName]
					row[dataItems[i].Name.ColumnName] = dataItems[i].Name.Value;
					if(!dataItems[i].IsDirectory)
					{
						row[dataItems[i].Size.ColumnName] = dataItems[i].Size.Value;
					}
					row[dataItems[i].DateModified.ColumnName] = dataItems[i].DateModified.Value;

					//In order to show the grid items organized in the Folder, then files order
					//A separator column is provided but not shows up - hidden. The columns is always ordered in
					//an ascending order from zero to N where the folders go first and the files are subject
					//to be shown after the folder list.
					#region Folders and Then Aphabetcal order
					if (dataItems[i].IsDirectory)
					{
						row[Resources.NameSortedColumn] = "0" + dataItems[i].Name.Value;
					}
					else
					{
						row[Resources.NameSortedColumn] = "1" + dataItems[i].Name.Value;
					}
					#endregion

					//Flush and commit the data into the data source
                    browserForm.dataTable1.Rows.Add(row);
					//Get a reference to the row started at zero(0)
					//the reference row should be the same as i

					UltraGridRow urow = browserForm.dataItemsGrid.Rows[i];
					//Validate whether the file is a Directory or a regular file
					if(dataItems[i].IsDirectory)
					{
						urow.Cells[dataItems[i].Name.ColumnName].Appearance.Image = 0;
						
					}
					else
					{
						urow.Cells[dataItems[i].Name.ColumnName].Appearance.Image = 1;
						
						
					}
					//Useful to know the index of the items check row, this way it is easy
					//to use it. It is mostly used when the user selectes the items by hand
					//This way it can be tracked when the user does not specify the file name
					//but instead uses the mouse to click on it. The click function looks for
					//the tag object.
					urow.Cells[dataItems[i].Name.ColumnName].Tag = i;

				}
				//Sorts by the selected column
				SortBySelectedColumn();

				//Highlaihght the first column
				UltraGridRow firstrow = browserForm.dataItemsGrid.Rows[0]; 
				// Activating and then deactivating the first row resets the grid position without
				// leaving a cell active.
				firstrow.Activated = true;
				firstrow.Activated = false;
			}
		
		}

		private void OpenFolder()
		{
			//add the new folder way to the FullPath list which will be then
			//evaluated and will be automatically converted into an string path
			//or path and wildcard pattern, suppose a folder does not exits
			//at the very last, the algorithm gets the next closet and returns
			//the new FullPath variables value with that path plus the folder
			//name
			dataSourcePath.Add(dataItem);
			LoadDataItems();
		}
		
		//This procedure is called when a file is actually selected and therefore
		//it closes the dialog with the "OK" result
		private void OpenFile()
		{
			if (filename != "")
			{
				//Exit the application with the value OK since the user has selected
				//a valid file name and is not a null name nor empty.
				browserForm.DialogResult = DialogResult.OK;
				browserForm.Close();
			}
		}

		//This procedure sorts by the selected column off of the three available
		//- It must not be confused by the invisible column called "NameSortedColumn"
		//since this column is different, this column is always visible and different
		//from the invisible column
		private void SortBySelectedColumn()
		{
			//Evaluates the sort column status 
			if(SortColumn1.sorted == true)
			{
				browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns[Resources.NameSortedColumn].SortIndicator = SortColumn1.Indicator;
				
			}
			else if(SortColumn2.sorted == true)
			{
				browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns[Resources.SizeColumn].SortIndicator = SortColumn2.Indicator;
				
			}
			else if(SortColumn3.sorted == true)
			{
				browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns[Resources.DateColumn].SortIndicator = SortColumn3.Indicator;
			}	
		}

		//To find the next folder, removes the last value out of the FullPath
		//until the items of the path can be retrieved again.
		private void FindNextFolder()
		{
				//Validates until the getDataItems passes without catching any exception
				//indicating that the "Full Path" status is valid, otherwise (exception) it
				// continues trying to solve this way, no exception problems are provided
				//at the GUI level
				bool bvalid = false;
				// Each failed attempt drops the last folder. If even the root fails, the item
				// list is left empty.
				if(IsRootDirectory() != true)
				{
					while(bvalid == false)
					{
						try
						{
							//trial status
							GetDataItems();		
							//noproblem, tell application to stop searches
							bvalid = true;
						}
						catch
						{
							//Exception means there is a mistake inside
							//therefore try-it again with the parent folder
							bvalid = false;
							if(dataSourcePath.Count == 0)
							{
								dataItems = new BrowserDataItem[0];
								bvalid = true;
							}
							else
							{
								dataSourcePath.RemoveAt(dataSourcePath.Count - 1);
							}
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

		//This procedur updates the data source base on every request
		//mostly when folder up is clicked or data source is changed
		private void UpdateDataSourceTree()
		{
			//Loads all over again in case the FullPath / data source
			//has been changed
			LoadIOServers();

			//Loop all over the directory path
			//Will drill down the sub - folder path because
			//every path means that the data source has actually
			//drilled down into sub-folder lists and therefore
			//all becomes the path - no wildcards are considered here
			selectedHostNode.Nodes.Clear();

			if(IsRootDirectory() == false)
			{
				
				UltraTreeNode cNode = selectedHostNode;
				cNode.Expanded = true;
				for (int i=0;i < dataSourcePath.Count;i++)
				{
					//Create a new node for every data item found on the folder
					//path
					string pathString = (string)dataSourcePath[i];
					UltraTreeNode uNode = new UltraTreeNode();
					uNode.Text = pathString;
					uNode.Expanded = true;
					uNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
					uNode.LeftImages.Add(0);
					cNode.Nodes.AddRange(new UltraTreeNode[] {uNode});
					cNode = uNode;	
				}
				//Displays the last node into the data source text box
				browserForm.dataSourceTextEditor.Text = cNode.Text;
				browserForm.dataSourceTextEditor.Appearance.Image = cNode.LeftImages[0];
			}
			else
			{
				browserForm.dataSourceTextEditor.Text = selectedHostNode.Text;
				browserForm.dataSourceTextEditor.Appearance.Image = selectedHostNode.LeftImages[0];
			}
		}

		//Cell active?
		private bool IsCellActive()
		{
			//Assign cell reference on the active cell objectgrid
			UltraGridCell grid = browserForm.dataItemsGrid.ActiveCell;
			//no objecto assign as reference means no cell
			//inactive cell
			if(grid == null)
			{
				return false;
			}
			//cell is not on the first column
			if(grid.Column.Index != 0)
			{
				return false;
			}


			//cell is on the first colum and not null
			//means active cell
			return true;

		}

		//Validates whether the cell inside the grid is a directory or not, because 
		//if it is a folder no value is compared to the filename and it should be redirected
		//to become a new path and then the new folder creates new fullpath data again
		//redefining the new value - the cell is selected in other procedure
		private bool IsObjectDirectory()
		{
			// This depends on cellIndex having been set just before, by IsNameOndataItems or by
			// the grid click.
			if(dataItems[cellIndex].IsDirectory == true)
			{
				//Directory detected
				return true;
			}
			//No it is not a directory
			return false;
		}


		//Returns true if the name can be found inside the items list
		//and remembers its index
		private bool IsNameOndataItems(string name)
		{
			for(int i=0;i<dataItems.Length;i++)
			{
				// The match is exact and case-sensitive; the first match wins.
				if(dataItems[i].Name.Value == name)
				{
					cellIndex = i;
					return true;
				}
			}
			return false;
		}


		#region Event Handlers definitions

		//Click event handler for the dataItemsGrid
		private void dataItemsGrid_Click(object sender, System.EventArgs e)
		{
			UltraGridCell cell = browserForm.dataItemsGrid.ActiveCell;
				
			if(cell == null)
			{
				return;
			}
			//No first column
			if(cell.Column.Index != 0)
			{
				return;
			}
			
            cell.Selected = true;
			
			//grab the tag object check and saves it case there is a need
			//since the cell is selected through the mouse
			cellIndex = (int)cell.Tag;

			if(dataItems[cellIndex].IsDirectory == false)
			{
				browserForm.filenameTextBox.Text = cell.Value.ToString();
				
			}
			else
			{
				browserForm.filenameTextBox.Text = "";
				
			}
			dataItem = cell.Value.ToString();
			//save the last tag object value used on the 
			//index so it can be reference if the value is
			//not found somewhere else in the FileBrowserView
			//class
			cellIndex = (int)cell.Tag;
		}

		private void dataItemsGrid_AfterSortChange(object sender, BandEventArgs e)
		{
			if(dataItems.Length != 0)
			{
				// For the name header the grid's own sort was cleared in BeforeSortChange, so the
				// hidden key column's direction is toggled here instead.
				if(bSortColumn1 == true)
				{
					//Toggles the sort direction of the name column
					switch (siColumn1)
					{
						case SortIndicator.None:
						case SortIndicator.Descending:
							browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns[Resources.NameSortedColumn].SortIndicator = SortIndicator.Ascending;
							break;
						case SortIndicator.Ascending:
							browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns[Resources.NameSortedColumn].SortIndicator = SortIndicator.Descending;
							break;
					}
		
				}

				//Define whether the column is sorted or not

				siColumn1 = browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns[Resources.NameSortedColumn].SortIndicator;
				//Update the column sorted status by reflecting it on the global object variable
				SortColumn1.Indicator = browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns[Resources.NameSortedColumn].SortIndicator;
				SortColumn2.Indicator = browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns[Resources.SizeColumn].SortIndicator;
				SortColumn3.Indicator = browserForm.dataItemsGrid.DisplayLayout.Bands[0].Columns[Resources.DateColumn].SortIndicator;
				
				//Select the first row
				UltraGridRow firstrow = browserForm.dataItemsGrid.Rows[0];

				firstrow.Activated = true;
				firstrow.Activated = false;

			}
		}

		private void dataItemsGrid_BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
		{
			bSortColumn1 = false;
			// Sorting by name is redirected to the hidden key so folders stay ahead of files.
			if (e.SortedColumns[0].Header.Caption == Resources.NameColumn)
			{
				e.SortedColumns.Clear();
				bSortColumn1 = true;
				//update the columns sort states
				SortColumn1.sorted = true;
				SortColumn2.sorted = false;
				SortColumn3.sorted = false;
				
			}
			else if (e.SortedColumns[0].Header.Caption == Resources.SizeColumn)
			{
				SortColumn2.sorted = true;
				SortColumn1.sorted = false;
				SortColumn3.sorted = false;

			}
			else  if (e.SortedColumns[0].Header.Caption == Resources.DateColumn)
			{
				SortColumn3.sorted = true;
				SortColumn2.sorted = false;
				SortColumn1.sorted = false;
			}	

		}


		private void filenameTextBox_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			//Deselects the active cell of the first column while
			//the file name is being edited

			//Assign cell reference on the active cell objectgrid
			UltraGridCell cell = browserForm.dataItemsGrid.ActiveCell;
				
			if(cell == null)
			{
				return;
			}
			//No first column
			if(cell.Column.Index != 0)
			{
				return;
			}

			cell.Selected = false;
			cell.Activated = false;
		
		}


		#endregion

		#region browser form events
		private void browserForm_OntreeView2AfterSelect(object sender,SelectEventArgs e)
		{
			if(e.NewSelections.Count == 0)
			{
				return;
			}

			//Moves the dialog to another source
			//Since the clicks are on nodes, node level draws the HOST level and the rest
			//of the levels are considered to be the "path" there no other way - the 
			//full path is actually moved to another level
			if(e.NewSelections[0].IsRootLevelNode == true)
			{
				//This Node must be the host node -
				//save it for later
				selectedHostNode = e.NewSelections[0];
				SelectedDataSource = selectedHostNode.Text;
				//Empty FullPath since the host IO SERVER does not provide any
				//path to follow
				FullPath = "";
			}
			else
			{
				//The next nodes go down below the host structure,
				//creates a new FullPath path name from the node
				string actualpath = e.NewSelections[0].FullPath;
				//create the full path string including data source
				//root

				actualpath = "//" + actualpath + PathSeparator;
				FullPath = actualpath;
			}

			//Shows the selected node in the data source text box
			browserForm.dataSourceTextEditor.Text = e.NewSelections[0].Text;
			browserForm.dataSourceTextEditor.Appearance.Image = e.NewSelections[0].LeftImages[0];
			//Loads up the data items into the data source
			LoadDataItems();
			//If the mouse clicks on the node tree then it
			//hides away from the tect box, therefore the
			//focus must set back to the text box so it can
			//be highlighted by hiting enter or cancel
			browserForm.dataSourceTextEditor.Focus();
			browserForm.dataSourceTextEditor.SelectAll();

		}

		private void browserForm_OnOpenButtonClicked(object sender, System.EventArgs e)
		{
			//Saves the current location
			string currentPath = FullPath;
			// The file name is cleared first so that OpenFile, which skips an empty name, only
			// closes the dialog for a name set below.
			filename = "";
			
			//Validate Cell 
			if(IsCellActive())
			{
				//cell is active
				//Set filename by dataItems selection
				//via grid by the user
				if(IsObjectDirectory() == false)
				{
					//Cell is not Directory
					filename = dataItem;
					OpenFile();
				}
				else
				{
					//Cell is a Directory
					OpenFolder();
				}
			}
			else
			{
		
				if (browserForm.filenameTextBox.Text != "")
				{
					//Validates the text which has been put
					if(ValidateTextBox())
					{
						//get data items for the entered text
						GetDataItems();
						//validate whether file is regular file or a directory
						if(IsNameOndataItems(filename))
						{
							//The file exists. 
							if(IsObjectDirectory())
							{
								//Opens the folder
								dataItem = filename;
								filename = "";
								OpenFolder();
							}
							else
							{
								//Ok, does have a filename, go ahead and request the
								//open file or save as functionality
								OpenFile();
								
							}
						}
						else
						{
							//Was not found or wildcard
							if(fileIsRequired == true)
							{
								//Since this is open file dialog	
								//the file must exist, reload the items
								LoadDataItems();
							}
							else
							{
								//Save-As dialog
								OpenFile();
							}
						}
					}
					else
					{
						//Is not a valid path
						//maintains the past path, which is obviously valid
						//blank the filename
						FullPath = currentPath;
						filename = "";
						LoadDataItems();
					}

				}
				else
				{
					//load whatever is necessary and restablish
					//the "path"
					LoadDataItems();
				}
			}
			




		}

		private void browserForm_OnCancelButtonClicked(object sender, System.EventArgs e)
		{
			//Finalize the application	
			browserForm.DialogResult = DialogResult.Cancel;
			browserForm.Close();		
		}

		#endregion

		#region Private Methonds

	
		//Puts the name into the text box and selects it unless the name is null.
		private void HighlighTextBox(string name)
		{
			browserForm.filenameTextBox.Text = name;
			if(name != null)
			{
				browserForm.filenameTextBox.Select();
			}
		}
		//Returns true if the name contains a wildcard character
		//and false otherwise
		private bool HasWildCharacters(string name)
		{
			char[] c = wildcards.ToCharArray();
			//Evaluates whether the name has any unique ancharacter such as ? & $ *
			//goes over the array and evaluates until found it is not found at all
			if(name != null && name.IndexOfAny(c) > -1)
			{
				//Name as found, it is an expression
				return true;
			}
			//Name was not fond, it is not an expression
			return false;
		}
		//Evaluates the text entered in the file name box, either a path
		//or a file name
		private bool ValidateTextBox()
		{
			filename = "";
			if(browserForm.filenameTextBox.Text != "" && browserForm.filenameTextBox.Text != null)
			{
	
				string passedString = browserForm.filenameTextBox.Text;

				// Text without a drive colon and without a leading separator is treated as
				// relative to the current folder.
				if(passedString.IndexOfAny(new char[] {':'}) < 0)
				{
					//If the string has no drive letter and does not start with
					//a separator, then puts the FullPath captured in the current location 
					//of the browsed window in order to ensure the application will look for
					//the information in the right place
					if(!(passedString.StartsWith(@"\") || passedString.StartsWith("/")))
					{
						passedString = FullPath + passedString;
					}
				}

				//A separator in the string means it provides a path
				if(passedString.IndexOfAny(new char[] {'\\','/'}) > -1)
				{
					//Stablish a new full path and then do the check in order to avoid 
					//exception to rais
					FullPath = passedString;

					//Evaluates whether or not the directory folder full path is valid. 
					if(IsValidPath(FullPath) == false)
					{
						MessageBox.Show(Resources.TheFolder + " " + FullPath + " " + Resources.NotFoundPathMessage, Resources.EnterpriseDesignerTitleBar);
						
						return false;
					}
					//Searching by data source - treeView2.Nodes looks for the data-source
					if(selectedDataSource == null)
					{
						//No data source given, keeps the default host node
					}
					else if(browserForm.treeView2.Nodes.Exists(selectedDataSource.ToUpper()))
					{
						selectedHostNode = browserForm.treeView2.Nodes[selectedDataSource.ToUpper()];
					}
					else
					{
						MessageBox.Show(Resources.TheSource + " " + selectedDataSource + " " + Resources.DoesNotExist, Resources.EnterpriseDesignerTitleBar);
						return false;
					}
				}
				else
				{
					FileName = browserForm.filenameTextBox.Text;
				}
			}
			//File is by-param	
			return true;
		}


		//
		//Given this string
		//\\server\share\file.tab
		// Get the data source, the file name and the path items
		// After running this procedure, the path items are
		//share
		private void ExtractPathItems(string passedString)
		{
			//Validates the collection 
			dataSourcePath.Clear();
			//Priliminar validation before splitting the string
			//remove UNC double back-slash and define the datasource
			if(passedString != null)
			{

				//If the passed string has a driver defined then strip that out as well, and define it as datasource
				if(passedString != "")
				{
					int location;
					if(passedString.StartsWith(@"\\") || passedString.StartsWith("//"))
					{
						// For "\\srv\a\f.txt" the data source becomes "srv" and the rest becomes
						// "\a\f.txt". With no separator after the server, the whole rest is the
						// data source.
						location = passedString.IndexOfAny(new char[] {'\\', '/'}, 2);
						if(location < 0) location = passedString.Length;
						SelectedDataSource = passedString.Substring(2, location-2).ToLower();
						passedString = passedString.Substring(location);

					}

					//Validates if there is any drive on the first two characters of the string
					location = passedString.IndexOfAny (new char[] {':'});
					if (location > -1)
					{
						// The first two characters, such as "C:", plus the separator become the
						// data source.
						SelectedDataSource = passedString.Substring(0,2) + PathSeparator;
						passedString = passedString.Substring(location + 1);
					}

					//
					//Strip the file name off as well if applicable
					if(!passedString.EndsWith(@"\") && !passedString.EndsWith(@"/"))
					{
						// For "\a\f.txt" the file name is "f.txt" and the path becomes "\a". A
						// bare name leaves only the separator.
						location = passedString.LastIndexOfAny(new char[] {'\\', '/'});
						FileName = passedString.Substring(location + 1);
						if(location > -1)
						{
							passedString = passedString.Substring(0, location);
						}
						else
						{
							passedString = PathSeparator;
						}
					
					}

					//
					//Now start splitting the path
					foreach(string str in passedString.Split(new char[] {'\\', '/'}))
					{
						// Empty pieces from leading, trailing or doubled separators are skipped.
						if(str != "")
						{
							dataSourcePath.Add(str);
						}
					}
				}
			}
		}


		//To filter, it must pass the item to another ArrayList and then 
		//passed it again to the dataItems Array. Only the folders are kept.
		private void FilterDataItems()
		{
			if(dataItems.Length != 0)
			{
				
				System.Collections.ArrayList tmpdataItems = new System.Collections.ArrayList();
				for (int i=0;i<dataItems.Length;i++)
				{
					
					if(dataItems[i].IsDirectory)
					{
						tmpdataItems.Add(dataItems[i]);
					}
				}//end for each loop
				//Clone the new Data-Items w/filters to the old Data-Item in its new format
				BrowserDataItem[] tmpItems = (BrowserDataItem[])tmpdataItems.ToArray(new BrowserDataItem().GetType());
				//return the tmpItems values to the DataItems array the FilterDataItems flow began processing
				dataItems = tmpItems;
			}
		}

		private void dataItemsGrid_CellDoubleClicked(object sender, 
			CellDoubleClickEventArgs e)
		{
			//No first column
			if(e.ColumnIndex != 0)
			{
				return;
			}
			
			// The double-click relies on the preceding Click having set dataItem and cellIndex for
			// this cell.
			if(IsCellActive() == false)
			{
				return;
			}
			//cellIndex is guaranteed, since it is a double click, the cell already
			//got selected on the dataItemsGrid.Click handler which sets the cellIndex
			//object variable value
			if(IsObjectDirectory() == false)
			{
				//Cell is not Directory
				//gets the dataItem string name from the cell
				filename = dataItem;
				//Common fiel open / save function
				OpenFile();
			}
			else
			{
				//Cell is a Directory
				OpenFolder();
			}
		}
		#endregion

	}
}
