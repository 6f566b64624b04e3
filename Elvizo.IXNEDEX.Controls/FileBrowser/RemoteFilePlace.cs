/*
 * Lets a file browser list and pick files on a remote file server. All server calls go through a
 * single BrowserFileData built from the injected IFileServerService. The browser's state lives on
 * this object: the current LocationDescriptor, the filter, and the chosen item name or names.
 * GetCurrentFolderContents copies that state into the BrowserFileData, fetches the listing and
 * sorts it. DoesFileExist and Open rely on that listing, and Open saves settings only when the
 * chosen file or files are present. The data source list is cached, and the cache is dropped
 * whenever the machine name is set.
 */
using System;
using System.IO;
using System.Collections.Specialized;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Infragistics.Win.UltraWinTree;
using log4net;
using System.Collections.Generic;

namespace Elvizo.IXNEDEX.Controls.FileBrowser
    {
    /// <summary>
    ///   Remote File Place Object
    /// </summary>
    public class RemoteFilePlace : IPlace
    {
        /// <summary>
        /// Maps a filter pattern to its display text. The first constructor adds three built-in
        /// entries, while the second adds only the caller's entries.
        /// </summary>
        private Dictionary<string, string> _AvailableFilters = new Dictionary<string, string>();
        /// <summary>
        /// Set only by the second constructor, so it stays null when the first constructor is used.
        /// </summary>
        private readonly string defaultFilter;
        private const string SERVER_PATH_SEPARATOR = "/";
        /// <summary>
        /// Characters treated as wildcards in a typed item name. ContainsWildcards uses them to
        /// switch to pattern listing, and HasInvalidCharacters uses them to reject a plain file
        /// name.
        /// </summary>
        private const string WILDCARDS = "*&?$";
        private const string ICON = "Elvizo.IXNEDEX.Controls.Images.server_network48.png";
        /// <summary>
        /// Settings keys that LoadSettings joins into an "ip:port" machine name.
        /// </summary>
        private const string REMOTE_PLACE_IP = "REMOTE_PLACE_IP";
        private const string REMOTE_PLACE_PORT = "REMOTE_PLACE_PORT";
        private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Generated once per instance, so two places never share an ID.
        /// </summary>
        private readonly string _id = Guid.NewGuid().ToString();
        private string _DataItemFieldDescription = Properties.Resources.FileNameFilter;
        private string _FilterItemFieldDescription = Properties.Resources.FilesTypeFilter;
        private bool _CanFilter = true;
        protected BrowserFileData remoteFileBrowser;

        /// <summary>
        /// Cached result of GetDataSources; null means the DataSources getter fetches again.
        /// </summary>
        private StringCollection _DataSources;
        private string _CurrentFilter = string.Empty;
        private string _CurrentDataItemName = string.Empty;
        private string _CurrentFolderName=string.Empty;
        private UltraTreeNode currentNode;
        private LocationDescriptor currentDescriptor;
        private string _PlaceTitle = Properties.Resources.PlaceRemote;
        private Image _Icon;
        private string _PathSeparator;
        private BrowserDataItem _CurrentDataItem;

        /// <summary>
        /// Leaves CurrentFilter as an empty string, so GetCurrentFolderContents sends no filter
        /// pattern unless a wildcard name is typed.
        /// </summary>
        public RemoteFilePlace(Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Services.IFileServerService fileServerService)
        {
            _AvailableFilters.Add("*.*", Properties.Resources.AvailableAllFileFilters);
            _AvailableFilters.Add("*.txt", Properties.Resources.AvailableTxtFileFilters);
            _AvailableFilters.Add("*.text", Properties.Resources.AvailableTextFileFilters);
            _PathSeparator = SERVER_PATH_SEPARATOR;
            remoteFileBrowser = new BrowserFileData(fileServerService);  
            _Icon = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(ICON));
        }

        /// <summary>
        /// Copies every caller filter into the empty dictionary, so the built-in entries are
        /// absent, and starts with defaultFilter selected.
        /// </summary>
        public RemoteFilePlace(Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Services.IFileServerService fileServerService, Dictionary<string, string> filters, string defaultFilter)
        {
            this.defaultFilter = defaultFilter;
            foreach (var filter in filters.Keys)
            {
                this._AvailableFilters.Add(filter, filters[filter]);
            }
            CurrentFilter = defaultFilter;
            _PathSeparator = SERVER_PATH_SEPARATOR;
            remoteFileBrowser = new BrowserFileData(fileServerService);
            _Icon = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(ICON));
        }

        #region IPlace Members

        public string ID
        {
            get
            {
                return (_id);
            }
        }
        

        public string FileNotFoundMessage
        {
            get
            {
                return (Properties.Resources.CannotFindFile);
            }
        }

        public string InvalidDatasourceMessage
        {
            get
            {
                return (Properties.Resources.InvalidDatasourceMessage);
            }
        }

        public string InvalidMachineMessage
        {
            get
            {
                return (Properties.Resources.InvalidMachineMessage);
            }
        }

        public string PathNotFoundMessage
        {
            get
            {
                return (Properties.Resources.PathNotFoundMessage);
            }
        }

        public Image Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }

        public string DataItemFieldDescription
        {
            get { return _DataItemFieldDescription; }
            set { _DataItemFieldDescription = value; }
        }

        public string FilterItemFieldDescription
        {
            get { return _FilterItemFieldDescription; }
            set { _FilterItemFieldDescription = value; }
        }

        /// <summary>
        /// Creates an empty descriptor on first read, so callers never receive null.
        /// </summary>
        public LocationDescriptor CurrentLocationDescriptor
        {
            get
            {
                if (currentDescriptor == null)
                {
                    currentDescriptor = new LocationDescriptor();
                }
                return (currentDescriptor);
            }
            set { currentDescriptor = value; }
        }

        public virtual string PlaceTitle
        {
            get { return _PlaceTitle; }
            set { _PlaceTitle = value; }
        }

        public Dictionary<string, string> AvailableFilters
        {
            get { return _AvailableFilters; }
            set { _AvailableFilters = value; }
        }

        public bool CanFilter
        {
            get { return _CanFilter; }
            set { _CanFilter = value; }
        }

        public string PathSeparator
        {
            get { return _PathSeparator; }
            set { _PathSeparator = value; }
        }

        public string CurrentFilter
        {
            get { return _CurrentFilter; }
            set { _CurrentFilter = value; }
        }

        public string CurrentDataItemName
        {
            get { return _CurrentDataItemName; }
            set { _CurrentDataItemName = value; }
        }

        public string[] CurrentMultipleDataItemNames
        {
            get; set;
        }

        /// <summary>
        /// A missing drive marks the top level; NavigateUpAFolder reaches it by clearing Drive.
        /// </summary>
        public bool IsAtRootDirectory
        {
            get
            {
                return (CurrentLocationDescriptor.Drive == null ||
                        CurrentLocationDescriptor.Drive == string.Empty);
            }
        }

        public virtual ServerItem CurrentServerItem
        {
            get { return (new ServerItem {DisplayString = CurrentMachineName}); }
        }

        /// <summary>
        /// Setting the machine also clears the data source cache, so the next DataSources read
        /// fetches the list for the new machine.
        /// </summary>
        public virtual string CurrentMachineName
        {
            get { return remoteFileBrowser.MachineName; }
            set
            {
                remoteFileBrowser.MachineName = value;
                _DataSources = null;
            }
        }

        public string CurrentFolderName
        {
            get { return _CurrentFolderName; }
            set { _CurrentFolderName = value; }
        }

        public BrowserDataItem CurrentDataItem
        {
            get { return (_CurrentDataItem); }
            set
            {
                // Keeps CurrentDataItemName in step with the selected item's name.
                _CurrentDataItem = value;
                CurrentDataItemName = value.Name.Value;
            }
        }

        public UltraTreeNode CurrentNode
        {
            get { return currentNode; }
            set { currentNode = value; }
        }

        public virtual StringCollection GetMachineNames()
        {
            return (remoteFileBrowser.GetMachineNames());
        }

        public virtual IList GetFileServers()
        {
            return (remoteFileBrowser.GetFileServers());
        }

        /// <summary>
        /// Pushes the current machine into the browser before fetching and refreshes the cache.
        /// </summary>
        private StringCollection GetDataSources()
        {
            remoteFileBrowser.MachineName = CurrentMachineName;
            _DataSources = remoteFileBrowser.GetDataSources();
            return (_DataSources);
        }

        public StringCollection DataSources
        {
            get
            {
                if (_DataSources == null)
                {
                    GetDataSources();
                }

                return _DataSources;
            }
        }

        /// <summary>
        /// The FileName sent to the server is chosen in this order. A typed name that contains a
        /// wildcard (for example "*.csv") comes first. Next comes the current filter, unless it is
        /// empty or "*.*". Otherwise nothing is sent, which lists everything. The machine is taken
        /// from the descriptor's ServerName, not from CurrentMachineName.
        /// </summary>
        public BrowserDataItem[] GetCurrentFolderContents()
        {
            if (ContainsWildcards())
            {
                remoteFileBrowser.FileName = CurrentDataItemName;
            }
            else if (CurrentFilter.Length > 0 && CurrentFilter != "*.*")
            {
                remoteFileBrowser.FileName = CurrentFilter;
            }
            else
            {
                remoteFileBrowser.FileName = string.Empty;
            }

            remoteFileBrowser.MachineName = CurrentLocationDescriptor.ServerName;
            // For example, Drive "C:" with Path "data" becomes "C:/data", and Drive "share" with
            // Path "data" becomes "/share/data".
            remoteFileBrowser.Path = PathFormatter.FormatFullPath(CurrentLocationDescriptor);
            BrowserDataItem[] result = remoteFileBrowser.GetDataItems();
            if (result != null)
            {
                ArrayList list = new ArrayList();
                list.AddRange(result);
                list.Sort(new BrowserDataItemComparer());
                // Clears the pattern after a successful fetch so it does not carry over; when the
                // result is null it stays set.
                remoteFileBrowser.FileName = string.Empty;

                return (list.ToArray(typeof (BrowserDataItem)) as BrowserDataItem[]);
            }

            return null;
        }

        /// <summary>
        /// With an empty Path, moves from the drive to the top level and sets IsRoot. Otherwise
        /// drops the last segment: "a/b/c" becomes "a/b", and "a" becomes an empty Path, so the
        /// next call reaches the top level.
        /// </summary>
        public void NavigateUpAFolder()
        {
            if (!IsAtRootDirectory)
            {
                if(CurrentLocationDescriptor.Drive != string.Empty)
                {
                    if (CurrentLocationDescriptor.Path == string.Empty || CurrentLocationDescriptor.Path == null)
                    {
                        CurrentLocationDescriptor.Drive = string.Empty;
                        CurrentLocationDescriptor.Path = string.Empty;
                        CurrentLocationDescriptor.IsRoot = true;

                        return;
                    }
                }

                CurrentLocationDescriptor.Path = PathFormatter.FormatPathUpOneDirectory(CurrentLocationDescriptor.Path);
            }
        }

        /// <summary>
        /// Builds the machine name as "ip:port", for example "host" and 8080 give "host:8080",
        /// which also clears the data source cache. Any failure is swallowed and the current
        /// machine name is kept.
        /// </summary>
        public virtual void LoadSettings()
        {
            try
            {
                CurrentMachineName = Settings.LoadSetting(REMOTE_PLACE_IP, string.Empty) + ":" 
                    + Settings.LoadIntSetting(REMOTE_PLACE_PORT, 0);
            }
            catch
            {
                //no settings available.  ignore    
            }
        }

        public virtual void SaveSettings()
        {
            try
            {
                Settings.Save();
            }
            catch
            {
                //no settings available, ignore
            }
        }

        /// <summary>
        /// Succeeds only when DoesFileExist finds the chosen file or files, and saves settings only
        /// in that case.
        /// </summary>
        public bool Open()
        {
            bool fileExists = DoesFileExist();

            if (fileExists) SaveSettings();

            return fileExists;
        }

        /// <summary>
        /// Always reports false without asking the server.
        /// </summary>
        public bool DoesMachineExist()
        {
            return false;
        }

        /// <summary>
        /// Fetches a fresh listing, and an empty or null listing means false. When several names
        /// are set, every one must appear in the listing; otherwise the single CurrentDataItemName
        /// is checked.
        /// </summary>
        public bool DoesFileExist()
        {
            bool result = false;

            BrowserDataItem[] items = GetCurrentFolderContents();
            if (items != null && items.Length > 0)
            {
                if (CurrentMultipleDataItemNames != null && CurrentMultipleDataItemNames.Length > 0)
                {
                    if (CurrentMultipleDataItemNames.All(name => DoesFileExist(name, items)))
                    {
                        result = true;
                    }
                }
                else
                {
                    result = DoesFileExist(CurrentDataItemName, items);
                }
            }

            return result;
        }

        /// <summary>
        /// Compares names exactly and case-sensitively, and scans every item without stopping
        /// early.
        /// </summary>
        private bool DoesFileExist(string fileName, BrowserDataItem[] items)
        {
            bool found = false;

            foreach (BrowserDataItem item in items)
            {
                if (item.Name.Value == fileName)
                {
                    found = true;
                }
            }
            return found;
        }

        public bool ContainsWildcards()
        {
            return (CurrentDataItemName.IndexOfAny(WILDCARDS.ToCharArray()) >= 0);
        }

        /// <summary>
        /// Rejects the system's invalid path characters, either slash and the wildcard set, so only
        /// a bare file name passes.
        /// </summary>
        public bool HasInvalidCharacters(string filename)
        {
            if (filename.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                return true;
            }

            if (filename.IndexOfAny("/\\".ToCharArray()) >= 0)
            {
                return true;
            }

            if (filename.IndexOfAny(WILDCARDS.ToCharArray()) >= 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds the server path by removing the drive text from the front of Path, then asks the
        /// server to validate it.
        /// </summary>
        public bool DoesFullPathExist()
        {
            try
            {
                remoteFileBrowser.FileName = string.Empty;

                int machineNameLength = CurrentLocationDescriptor.Drive.Length;

                // When the drive starts with a slash, only the drive's own length is removed
                // before the separator is added.
                if (CurrentLocationDescriptor.Drive.IndexOfAny("/\\".ToCharArray()) == 0)
                {
                    remoteFileBrowser.Path = PathSeparator +
                                             CurrentLocationDescriptor.Path.Remove(0, machineNameLength);
                }
                else if (CurrentLocationDescriptor.Path == null)
                {
                    remoteFileBrowser.Path = PathSeparator;
                }
                else if (CurrentLocationDescriptor.Path.Length > machineNameLength)
                {
                    remoteFileBrowser.Path = PathSeparator + CurrentLocationDescriptor.Path.Remove(0, machineNameLength + 1);
                }
                else
                {
                    remoteFileBrowser.Path = PathSeparator;
                }

                return remoteFileBrowser.ValidatePath(remoteFileBrowser.Path);
            }
            catch (Exception ex)
            {
                log.Error("Error checking full path:  ", ex);
            }

            return (false);
        }

        #endregion
    }
    }
