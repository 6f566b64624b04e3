/*
 * Lists the local file system for the file browser. With no Path it yields one item per logical
 * drive; otherwise it yields the files matching FileName, followed by the subdirectories of that
 * folder. Both listings clear and refill the shared dataArray, which GetDataItems then copies into
 * a typed BrowserDataItem array. Column descriptions from GetColumnNames use the same resource
 * names that each item cell carries, so cells line up with grid columns. Machine and file server
 * queries report only a single default local entry.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Specialized;

using Infragistics.Win.UltraWinGrid;


using Elvizo.IXNEDEX.Controls.Properties;
using Resources = Elvizo.IXNEDEX.Controls.Properties.Resources;

namespace Elvizo.IXNEDEX.Controls.FileBrowser
{
	public class BrowserLocalFileData:IBrowserData
	{
		private string path;
		private string dataSource;
		private string currentParentPath;
		private string filename = "";

		/// <summary>
		/// Scratch list rebuilt by each listing call; GetDataItems reads it only right after
		/// filling it.
		/// </summary>
		private ArrayList dataArray = new ArrayList();

		public BrowserLocalFileData()
		{
		}

		#region IBrowserData Members

		/// <summary>
		/// Returns null when Path names a folder that does not exist; an empty or null Path falls
		/// through to the drive list instead.
		/// </summary>
		public BrowserDataItem[] GetDataItems()
		{
			if (Path != null && Path.Length>0) 
			{
				DirectoryInfo dirInfo = new DirectoryInfo(Path);
				if (dirInfo.Exists) 
				{
					GetContentsOfFolder(dirInfo);
					// ToArray with the element type yields an array typed BrowserDataItem[], which
					// is why the cast succeeds.
					Array tmp = (dataArray.ToArray(new BrowserDataItem().GetType()));
					return (BrowserDataItem[])tmp;
				}
			}
			else
			{
				GetContentsOfDrives();
				Array tmp = (dataArray.ToArray(new BrowserDataItem().GetType()));
				return (BrowserDataItem[])tmp;
			}

			return null;
		}

		public BrowserDataItem GetDataItem()
		{
			return null;
		}

		/// <summary>
		/// Widths 255, 90 and 120 are given per column; none starts sorted, though each shows an
		/// ascending indicator.
		/// </summary>
		public BrowserColumn[] GetColumnNames()
		{
			ArrayList cols = new ArrayList();

			BrowserColumn nameColumn = new BrowserColumn();
			BrowserColumn sizeColumn = new BrowserColumn();
			BrowserColumn dateColumn = new BrowserColumn();

			nameColumn.ColumnName = Resources.NameColumn;
			nameColumn.ColumnType = typeof(string);
			nameColumn.size = 255;
			nameColumn.sorted = false;
			nameColumn.Indicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
			cols.Add(nameColumn);
			
			sizeColumn.ColumnName = Resources.SizeColumn;
			sizeColumn.ColumnType = typeof(int);
			sizeColumn.size = 90;
			sizeColumn.sorted = false;
			sizeColumn.Indicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
			cols.Add(sizeColumn);
			
			dateColumn.ColumnName = Resources.DateColumn;
			dateColumn.ColumnType = typeof(System.DateTime);
			dateColumn.size = 120;
			dateColumn.sorted = false;
			dateColumn.Indicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;			
			cols.Add(dateColumn);

			return (BrowserColumn[])cols.ToArray(new BrowserColumn().GetType());
		}

		public StringCollection GetDataSources()
		{
			StringCollection dataSources = new StringCollection();

			foreach (string drive in Directory.GetLogicalDrives()) 
			{
				// For example "C:\" becomes "C:"; the length check keeps a single-character root
				// such as "/" intact.
				string ds = drive.Trim();
				// strip off the back slashes, so that only the drive letter remains
				if (ds.Length > 1 && (ds.EndsWith("/") || ds.EndsWith("\\")))
					ds = ds.Substring(0, ds.Length-1);
                
				dataSources.Add(ds);
			}

			return dataSources;
		}

		public StringCollection GetMachineNames()
		{
			return new StringCollection { Resources.DefaultMachineName };
		}

		public IList GetFileServers()
		{
			// The connection carries only a name, the default machine name resource, in a
			// one-element list.
			Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Services.FileServerConnection connection = new Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Services.FileServerConnection();
			connection.Name = Resources.DefaultMachineName;
			ArrayList connections = new ArrayList();
			connections.Add(connection);
			return connections;
		}

		/// <summary>
		/// With no data source chosen any path is accepted; otherwise the path must be an existing
		/// directory.
		/// </summary>
		public bool ValidatePath(string passedPath)
		{
			if (this.DataSource == null)
				return true;
			else
				return Directory.Exists(passedPath);
		}

		public string Path
		{
			get { return path; }
			set { path = value;	}
		}

		public string DataSource
		{
			get { return dataSource; }
			set { dataSource = value; }
		}

		/// <summary>
		/// MachineName always reads null and ignores writes; Id likewise always reads 0.
		/// </summary>
		public string MachineName
		{
			get { return null;}
			set { }
		}

		public Object Id
		{
			get { return 0; }
			set {}
		}

		public String FileName
		{
			get 
			{
				// A null or empty pattern becomes "*.*" and is stored back, so GetFiles in
				// GetContentsOfFolder matches every file.
				if (filename == "" || filename == null)
					filename = "*.*";
				return filename;
			}
			set {filename = value;}
		}


		#endregion


		/// <summary>
		/// Files come first in the list, then subdirectories; folders get size 0 so the size column
		/// still holds a number.
		/// </summary>
		protected void GetContentsOfFolder(DirectoryInfo Parent)
		{			
			dataArray.Clear();
			currentParentPath = Parent.FullName;
			
			// Get file information
			foreach( FileInfo curFile in Parent.GetFiles(FileName)) 
			{
						
                BrowserDataItem dataItem = new BrowserDataItem();
				
				dataItem.Name.Value = curFile.Name;
				dataItem.Name.ColumnName = Resources.NameColumn;
				dataItem.IsDirectory = false;
				dataItem.Type = BrowserDataItem.itemType.File;
				dataItem.Size.Value = curFile.Length;
				dataItem.Size.ColumnName = Resources.SizeColumn;
				dataItem.DateModified.Value = curFile.LastWriteTime;
				dataItem.DateModified.ColumnName = Resources.DateColumn;

				dataArray.Add(dataItem);
			}

			// Get Sub Directory information
			foreach (DirectoryInfo subDir in Parent.GetDirectories()) 
			{
				BrowserDataItem dataItem = new BrowserDataItem();

				dataItem.Name.Value = subDir.Name;
				dataItem.Name.ColumnName = Resources.NameColumn;
				dataItem.IsDirectory = true;
				dataItem.Type = BrowserDataItem.itemType.Folder;
				dataItem.Size.Value = 0L;
				dataItem.Size.ColumnName = Resources.SizeColumn;
				dataItem.DateModified.Value = subDir.LastWriteTime;
				dataItem.DateModified.ColumnName = Resources.DateColumn;

				dataArray.Add(dataItem);
			}
		}

		/// <summary>
		/// Each drive becomes a DataSource-typed item marked as a directory; no modification date
		/// is set.
		/// </summary>
		private void GetContentsOfDrives()
		{
			string[] drives = Directory.GetLogicalDrives();
			dataArray.Clear();

			foreach (string drive in drives) 
			{
				string driveName = drive.Trim();
				// strip off the back slashes, so that only the drive letter remains
				if (driveName.Length > 1 && (driveName.EndsWith("/") || driveName.EndsWith("\\")))
					driveName = driveName.Substring(0, driveName.Length-1);

                BrowserDataItem dataItem = new BrowserDataItem();
				dataItem.Name.Value = driveName;
				dataItem.Name.ColumnName = Resources.NameColumn;
				dataItem.IsDirectory = true;
				dataItem.Type = BrowserDataItem.itemType.DataSource;
				dataItem.Size.Value = driveName.Length;
				dataItem.Size.ColumnName = Resources.SizeColumn;
				dataItem.DateModified.ColumnName = Resources.DateColumn;

				dataArray.Add(dataItem);
			}

		}



	}
}
