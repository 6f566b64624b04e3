/*
 * Feeds the file browser from an IFileServerService. It lists one directory on one machine as
 * BrowserDataItem rows, describes the three columns those rows fill, and enumerates the machines
 * and top-level data sources. Callers set MachineName, Path, DataSource and FileName first, and
 * GetDataItems and ValidatePath read that state on every call. Headers come from the same resource
 * strings in GetColumnNames and GetDataItems, which ties each cell to its column. GetDataItems,
 * the machine lists and GetESMachineName give null or empty results when no service was supplied.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Services;
using Infragistics.Win.UltraWinGrid;
using log4net;
using Elvizo.IXNEDEX.SAL;
using System.Diagnostics;

namespace Elvizo.IXNEDEX.Controls.FileBrowser
{
    public class BrowserFileData : IBrowserData
    {
        private static readonly ILog log = LogManager.GetLogger(typeof (BrowserFileData));

        private string path;
        private string dataSource;
        /// <summary>
        /// Holds only the host part; the port parsed from MachineName is kept in port, where 0
        /// means none.
        /// </summary>
        private string machineName;
        private int port;
        private string filename = "";
        protected readonly IFileServerService FileServerService;


        public BrowserFileData(IFileServerService service)
        {
            FileServerService = service;
        }

        /// <summary>
        /// Returns null when no service is set or when the lookup throws, in which case the
        /// exception is logged and not rethrown. Otherwise it returns one row per named entry, in
        /// the service's order and unsorted.
        /// </summary>
        public BrowserDataItem[] GetDataItems()
        {
            log.Debug("GetDataItems");


            ArrayList colitems = new ArrayList();
            BrowserDataItem[] items = null;

            if (FileServerService != null && colitems != null)
            {
                DirectoryItem[] objitem;
                try
                {
                    // Passes the host without its port, and uses the FileName getter, which turns
                    // "*.*" into "", as the filter.
                    objitem = FileServerService.FindDirectoryItems(machineName, Path, FileName);
                }
                catch (Exception e)
                {
                    log.Error(e);
                    return null;
                }

                foreach (DirectoryItem objDirItem in objitem)
                {
                    // Entries with a null or empty name are skipped, so the result can be shorter
                    // than the service's listing.
                    if (objDirItem.Name != null && objDirItem.Name.Length > 0)
                    {
                        BrowserDataItem item = new BrowserDataItem();
                        item.Name.Value = objDirItem.Name;
                        item.Name.ColumnName = Properties.Resources.NameColumn;
						if (objDirItem.Directory)		//	Folder we'll check more
						{
							//	Dateless folders are mounts, listed as data sources
							if( objDirItem.LastModifiedDate.Date == DateTime.MinValue)	//	Mount
							{
								item.Type = BrowserDataItem.itemType.DataSource;
							}
							else	//	Folder
							{
								item.Type = BrowserDataItem.itemType.Folder;
							}
							// Both directory kinds are flagged and sized 0, so they sort ahead of
							// files and show no size of their own.
							item.IsDirectory = true;
							item.Size.Value = 0;
						}
						else	//	File
						{
							item.Type = BrowserDataItem.itemType.File;
							item.IsDirectory = false;
							item.Size.Value = objDirItem.Size;
						}
                        item.Size.ColumnName = Properties.Resources.SizeColumn;
                        item.DateModified.Value = objDirItem.LastModifiedDate;
                        item.DateModified.ColumnName = Properties.Resources.DateColumn;
                        colitems.Add(item);
                    }

                }

                Type t = new BrowserDataItem().GetType();

                // ToArray(Type) builds a typed array, so this cast succeeds; an empty listing
                // gives an empty array, not null.
                items = (BrowserDataItem[]) colitems.ToArray(t);
            }

            return items;
        }

        public BrowserDataItem GetDataItem()
        {
            return null;
        }

        /// <summary>
        /// Returns the columns in the fixed order Name, Size, Date modified, each unsorted with an
        /// ascending indicator.
        /// </summary>
        public BrowserColumn[] GetColumnNames()
        {
            ArrayList columns = new ArrayList();

            BrowserColumn nameColumn = new BrowserColumn();
            BrowserColumn sizeColumn = new BrowserColumn();
            BrowserColumn dateModifiedColumn = new BrowserColumn();

            nameColumn.ColumnName = Properties.Resources.NameColumn;
            nameColumn.ColumnType = typeof (string);
            nameColumn.size = 255;
            nameColumn.sorted = false;
            nameColumn.Indicator = SortIndicator.Ascending;
            columns.Add(nameColumn);

            sizeColumn.ColumnName = Properties.Resources.SizeColumn;
            sizeColumn.ColumnType = typeof (int);
            sizeColumn.size = 90;
            sizeColumn.sorted = false;
            sizeColumn.Indicator = SortIndicator.Ascending;
            columns.Add(sizeColumn);

            dateModifiedColumn.ColumnName = Properties.Resources.DateColumn;
            dateModifiedColumn.ColumnType = typeof (DateTime);
            dateModifiedColumn.size = 120;
            dateModifiedColumn.sorted = false;
            dateModifiedColumn.Indicator = SortIndicator.Ascending;
            columns.Add(dateModifiedColumn);

            Type t = new BrowserColumn().GetType();

            return (BrowserColumn[]) columns.ToArray(t);
        }

        /// <summary>
        /// Queries the current machine with an empty path and filter to list its top-level entries.
        /// </summary>
        public StringCollection GetDataSources()
        {
            log.Debug("GetDataSources");

            StringCollection sources = new StringCollection();
            if (FileServerService != null)
            {
                DirectoryItem[] items = FileServerService.FindDirectoryItems(machineName, "", "");
                foreach (DirectoryItem item in items)
                {
                    if (item.Name != null &&
                        item.Name != "")
                    {
                        // A name ending in a backslash is cut at its first backslash, so "C:\"
                        // becomes "C:".
                        if (item.Name.EndsWith("\\"))
                        {
                            string[] array = item.Name.Split(new char[] {"\\"[0]});
                            if (array != null && array.Length > 0)
                            {
                                item.Name = array[0];
                            }
                        }
                        sources.Add(item.Name);
                    }
                }
            }

            // The list becomes the single root "/" for any machine that is not the default server.
            // On the default server the same happens when the first entry is not a drive and
            // mounts are disabled locally. For example, the default server returning "C:\" and
            // "D:\" keeps ["C:", "D:"]. An empty list on the default server stays empty.
            if ((sources.Count > 0 && !IsWindowsDrive(sources[0]) && 
                IsSpectrumServer() && 
                !ServiceFacade.Instance.LocalSystemService.MountsEnabled) ||
                !IsSpectrumServer())
            {
                sources.Clear();
                sources.Add("/");
            }
            return sources;
        }

        /// <summary>
        /// Compares the host part, without the port, with the default connection's name.
        /// </summary>
        private bool IsSpectrumServer()
        {
            return machineName == FileServerService.GetDefaultFileServerConnection().Name;
        }

        /// <summary>
        /// Matches a two-character name ending in a colon, such as "C:".
        /// </summary>
        private bool IsWindowsDrive(string st)
        {
            return st.Length == 2 && st.EndsWith(":");
        }

        /// <summary>
        /// Lists the default connection's name first, then each non-null server from
        /// GetFileServers; a name present in both is not removed.
        /// </summary>
        public StringCollection GetMachineNames()
        {
            log.Debug("GetMachineNames");

            StringCollection machines = new StringCollection();
            if (FileServerService != null)
            {
                FileServerConnection defaultFs = FileServerService.GetDefaultFileServerConnection();
                List<FileServerConnection> fileServers = FileServerService.GetFileServers();
                if (defaultFs != null)
                {
                    machines.Add(defaultFs.Name);
                }

                foreach (FileServerConnection fs in fileServers)
                {
                    if (fs != null)
                    {
                        machines.Add(fs.Name);
                    }
                }
            }
            return machines;
        }
        /// <summary>
        /// Uses the same order and null skipping as GetMachineNames, but returns the connection
        /// objects.
        /// </summary>
        public virtual IList GetFileServers()
        {
            log.Debug("GetFileServers");
            IList machines = new ArrayList();
            if (FileServerService != null)
            {
                FileServerConnection defaultFs = FileServerService.GetDefaultFileServerConnection();
                List<FileServerConnection> fileServers = FileServerService.GetFileServers();
                if (defaultFs != null)
                {
                    machines.Add(defaultFs);
                }

                foreach (FileServerConnection fs in fileServers)
                {
                    if (fs != null)
                    {
                        machines.Add(fs);
                    }
                }
            }
            return machines;
        }

        public string GetESMachineName()
        {
            log.Debug("GetMachineNames");

            if (FileServerService != null)
            {
                FileServerConnection defaultFs = FileServerService.GetDefaultFileServerConnection();
                if (defaultFs != null)
                {
                    return defaultFs.Name;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Joins DataSource and the given path through FormatPath and lists the result through the
        /// service. The method returns true whenever it returns; any exception from the lookup
        /// reaches the caller.
        /// </summary>
        public bool ValidatePath(string passedPath)
        {
            bool validPath = true;
            if (FileServerService != null)
            {
                string calculatedPath = this.FormatPath(DataSource, passedPath);
                FileServerService.FindDirectoryItems(machineName, calculatedPath, "");
            }
            return validPath;
        }


        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        public string DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        /// <summary>
        /// Accepts "host" or "host:port". For example, "server:8080" stores host "server" and port
        /// 8080, and the getter rebuilds "server:8080"; a port of 0 is left off. Null or empty
        /// clears both parts. A non-numeric port makes int.Parse throw after the host is already
        /// stored, and text after a second colon is ignored.
        /// </summary>
        public virtual string MachineName
        {
            get
            {
                string fullMachineName = machineName;
                if (port > 0)
                {
                    fullMachineName += ":" + port;
                }
                return fullMachineName;
            }
            set
            {
                if (value == null || value.Length == 0)
                {
                    this.machineName = string.Empty;
                    this.port = 0;
                    return;
                }
                string[] tokens = value.Split(new char[] {':'});
                if (tokens.Length == 0)
                {
                    this.port = 0;
                    this.machineName = string.Empty;
                    return;
                }
                this.machineName = tokens[0];
                this.port = 0;
                if (tokens.Length > 1)
                {
                    this.port = int.Parse(tokens[1]);
                }
            }
        }

        public object Id
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Reading turns the all-files pattern "*.*" into "" and stores it back, so later reads
        /// also give "".
        /// </summary>
        public string FileName
        {
            get
            {
                if (filename == "*.*")
                {
                    filename = "";
                }
                return filename;
            }
            set { filename = value; }
        }

        /// <summary>
        /// A null or empty data source gives "". Under the root "/", a path starting with "/" is
        /// used as is, so "/data" stays "/data"; otherwise the two are joined, so "C:" and "\temp"
        /// give "C:\temp".
        /// </summary>
        private string FormatPath(string dataSource, string path)
        {
            string res = "";
            if (dataSource == "" || dataSource == null)
                res = "";
            else if (dataSource == "/" && path.StartsWith("/"))
                res = path;
            else
                res = dataSource + path;
            return res;
        }
    }
}
