using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Reflection;
using Infragistics.Win.UltraWinTree;
using Elvizo.IXNEDEX.Controls.Properties;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.Controls.FileBrowser
{
    /// <summary>
    /// Browses the local machine's drives and folders for the file browser and remembers the last
    /// drive and path between uses.
    /// </summary>
    public class LocalFilePlace : IPlace
    {
        #region Fields

        private BrowserLocalFileData localFileBrowser;
        private const string CLIENT_PATH_SEPARATOR = @"\";
        /// <summary>
        /// Characters treated as wildcards: a name containing any of them lists matching files
        /// instead of opening one.
        /// </summary>
        private const string WILDCARDS = @"*&?$";
        private const string ICON = "Elvizo.IXNEDEX.Controls.Images.workstation1_48.png";
        private const string MACHINE_LEVEL = "[MACHINE_LEVEL]";


        /// <summary>
        /// Each instance gets a new random id, so ids differ between runs.
        /// </summary>
        private string _id = Guid.NewGuid().ToString();

        private Image _Icon;
        private string _DataItemFieldDescription = Resources.FileNameFilter;
        private string _FilterItemFieldDescription = Resources.FilesTypeFilter;
        private string _PlaceTitle = Resources.PlaceLocal;
        private string _PathSeparator;

        // settings property names 
        private const string LOCAL_PLACE_PATH = "LOCAL_PLACE_PATH";
        private const string LOCAL_PLACE_DATASOURCE = "LOCAL_PLACE_DATASOURCE";

        // filter collection of available filters
        private Dictionary<string, string> _AvailableFilters = new Dictionary<string, string>();
        private bool _CanFilter = true;
        private string _CurrentFilter = "";

        // current state
        private BrowserDataItem _CurrentDataItem;
        private string _CurrentDataItemName = "";
        private string _CurrentFolderName = "";

        private UltraTreeNode currentNode;
        private LocationDescriptor currentDescriptor;
        private StringCollection _DataSources;

        #endregion

        #region Constructors
        public LocalFilePlace()
        {
            _AvailableFilters.Add("*.*", "All Files (*.*)");
            _AvailableFilters.Add("*.txt", "Txt Files (*.txt)");
            _AvailableFilters.Add("*.text", "Text Files (*.text)");
            _PathSeparator = CLIENT_PATH_SEPARATOR;
            localFileBrowser = new BrowserLocalFileData();
            // Throws if the embedded image resource is missing, because GetManifestResourceStream
            // then returns null.
            _Icon = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(ICON));
        }
        #endregion

        #region Properties

        public string ID
        {
            get { return _id; }
        }

        public string FileNotFoundMessage
        {
            get { return Resources.FileNotFoundMessage; }
        }

        public string InvalidDatasourceMessage
        {
            get { return Resources.InvalidDatasourceMessage; }
        }

        public string InvalidMachineMessage
        {
            get { return Resources.InvalidMachineMessage; }
        }

        public string PathNotFoundMessage
        {
            get { return Resources.PathNotFoundMessage; }
        }

        #region IPlace Members

        public System.Drawing.Image Icon
        {
            get
            {
                return _Icon;
            }
            set
            {
                _Icon = value;
            }
        }

        public string DataItemFieldDescription
        {
            get
            {
                return _DataItemFieldDescription;
            }
            set
            {
                _DataItemFieldDescription = value;
            }
        }

        public ServerItem CurrentServerItem
        {
            get { return new ServerItem(); }
        }

        public string FilterItemFieldDescription
        {
            get
            {
                return _FilterItemFieldDescription;
            }
            set
            {
                _FilterItemFieldDescription = value;
            }
        }

        public string PlaceTitle
        {
            get
            {
                return _PlaceTitle;
            }
            set
            {
                _PlaceTitle = value;
            }
        }

        public Dictionary<string, string> AvailableFilters
        {
            get
            {
                return _AvailableFilters;
            }
            set
            {
                _AvailableFilters = value;
            }
        }

        public bool CanFilter
        {
            get
            {
                return _CanFilter;
            }
            set
            {
                this._CanFilter = value;
            }
        }

        public UltraTreeNode CurrentNode
        {
            get
            {
                return currentNode;
            }
            set
            {
                currentNode = value;
            }
        }

        public LocationDescriptor CurrentLocationDescriptor
        {
            set
            {
                currentDescriptor = value;
            }
            get
            {
                if (currentDescriptor == null)
                {
                    currentDescriptor = new LocationDescriptor();
                }
                return currentDescriptor;
            }
        }

        public string PathSeparator
        {
            get
            {
                return _PathSeparator;
            }
            set
            {
                this._PathSeparator = value;
            }
        }

        public string CurrentFilter
        {
            get
            {
                return _CurrentFilter;
            }
            set
            {
                this._CurrentFilter = value;
            }
        }

        // contains filename slash/backslash separated filenames. absolute path always begins with seperator
        public string CurrentDataItemName
        {
            get
            {
                return _CurrentDataItemName;
            }
            // Assigning a value with a slash, backslash or colon also moves the location:
            // ParsePath sets drive and path and puts only the last segment back into
            // _CurrentDataItemName. For example x:\test.txt gives drive "x:" and name "test.txt".
            set
            {
                _CurrentDataItemName = value;
                //Cannot handle multiple filenames at once now.
                //Can Handle filenames and paths at once (x:\test.txt)
                if (ContainsPathCharacters(value))
                    ParsePath(value);
            }
        }
        public string[] CurrentMultipleDataItemNames
        {
            get; set;
        }

        private bool ContainsPathCharacters(string filename)
        {
            //Anything with a slash or backslash or colon...or all of them.
            if (filename.IndexOfAny((@"/\:").ToCharArray()) >= 0)
                return true;
            else
                return false;
        }

        public bool IsAtRootDirectory
        {
            get
            {
                return this.CurrentLocationDescriptor.IsRoot;
            }
        }

        public string CurrentMachineName
        {
            get { return Resources.MyComputer; }
            set { }
        }

        public string CurrentFolderName
        {
            get
            {
                return _CurrentFolderName;
            }
            set
            {
                this._CurrentFolderName = value;
            }
        }

        public BrowserDataItem CurrentDataItem
        {
            get
            {
                return _CurrentDataItem;
            }
            set
            {
                _CurrentDataItem = value;
                // Goes through the CurrentDataItemName setter, so an item name holding path
                // characters also changes the location; a null item throws.
                CurrentDataItemName = value.Name.Value;
            }
        }

        #endregion

        #endregion

        #region Methods
        /// <summary>
        /// Takes brief machine name and resolves it to a fully qualified name.  Local
        /// names are the same as brief names.
        /// </summary>
        /// <param name="briefMachineName"></param>
        /// <returns></returns>
        public string ResolveMachineName(string briefMachineName)
        {
            return briefMachineName;
        }

        /// <summary>
        /// Gets a list of machine names for a place.
        /// </summary>
        /// <returns></returns>
        public StringCollection GetMachineNames()
        {
            return localFileBrowser.GetMachineNames();
        }

        /// <summary>
        /// Gets a list of file servers for a place.
        /// </summary>
        /// <returns></returns>
        public IList GetFileServers()
        {
            return localFileBrowser.GetFileServers();
        }

        /// <summary>
        /// Loads _DataSources from the local file browser
        /// </summary>
        /// <returns></returns>
        private StringCollection GetDataSources()
        {
            _DataSources = localFileBrowser.GetDataSources();

            // The DataSources getter calls back into this method while _DataSources is null, so
            // this line relies on the assignment above returning a non-null collection.
            if (DataSources.Count < 0)
            {
                this.CurrentLocationDescriptor.Drive = string.Empty;
            }
            return this.DataSources;
        }

        public StringCollection DataSources
        {
            get
            {
                if (_DataSources == null)
                    GetDataSources();
                return _DataSources;
            }
        }

        /// <summary>
        /// Gets the contents of the current folder (drive/path...)
        /// </summary>
        /// <returns></returns>
        public BrowserDataItem[] GetCurrentFolderContents()
        {
            //Wildcards override the filter
            if (ContainsWildcards())
                localFileBrowser.FileName = this.CurrentDataItemName;
            else if (this.CurrentFilter.Length > 0 && !this.CurrentFilter.Equals("*.*"))
                localFileBrowser.FileName = this.CurrentFilter;
            else
                localFileBrowser.FileName = string.Empty;

            localFileBrowser.DataSource = this.CurrentLocationDescriptor.Drive;
            localFileBrowser.Path = PathFormatter.FormatFullPath(this.CurrentLocationDescriptor);

            BrowserDataItem[] items = localFileBrowser.GetDataItems();

            if (items != null)
            {
                ArrayList array = new ArrayList();
                array.AddRange(items);
                // Items are sorted with BrowserDataItemComparer before being returned; the
                // filename on localFileBrowser is then cleared.
                array.Sort(new BrowserDataItemComparer());
                localFileBrowser.FileName = string.Empty;
                return array.ToArray(typeof(BrowserDataItem)) as BrowserDataItem[];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Modifies the location to point to the parent of the place.
        /// For windows, this is the parent folder.
        /// </summary>
        public void NavigateUpAFolder()
        {
            // Navigating up stops at root. From a drive with no path, the next step up is the
            // machine level, with drive and path emptied and IsRoot set.
            if (!IsAtRootDirectory)
            {

                if (this.CurrentLocationDescriptor.Drive != string.Empty && (this.CurrentLocationDescriptor.Path == string.Empty || this.CurrentLocationDescriptor.Path == null))
                {
                    this.CurrentLocationDescriptor.Drive = string.Empty;
                    this.CurrentLocationDescriptor.Path = string.Empty;
                    this.CurrentLocationDescriptor.IsRoot = true;
                    return;
                }

                this.CurrentLocationDescriptor.Path = PathFormatter.FormatPathUpOneDirectory(this.CurrentLocationDescriptor.Path);
            }
        }

        /// <summary>
        /// Loads the places settings. Loads the last datasource and path used so that when the
        /// place is selected again the datasource/path is reinitialized.
        /// </summary>
        public void LoadSettings()
        {
            // Failed loads and saves are ignored so that unreadable settings never stop browsing;
            // the descriptor then keeps its current values.
            try
            {
                this.CurrentLocationDescriptor.Drive = Settings.LoadSetting(LOCAL_PLACE_DATASOURCE, String.Empty);
                this.CurrentLocationDescriptor.Path = Settings.LoadSetting(LOCAL_PLACE_PATH, String.Empty);
            }
            catch {}
        }

        /// <summary>
        /// Saves the places settings. Saves the last datasource and path used so that when the place
        /// is selected again we start where we last were.
        /// </summary>
        public void SaveSettings()
        {
            try
            {
                Settings.SaveSetting(LOCAL_PLACE_DATASOURCE, this.CurrentLocationDescriptor.Drive);
                Settings.SaveSetting(LOCAL_PLACE_PATH, this.CurrentLocationDescriptor.Path);
                Settings.Save();
            }
            catch { }
        }

        public bool Open()
        {
            // The location is remembered only when the file exists, so a failed open leaves the
            // saved location as it was.
            bool exists = DoesFileExist();

            if (exists)
            {
                SaveSettings();
            }

            return exists;
        }

        /// <summary>
        /// Checks whether the current full path exists. A missing path or one at drive level counts as existing.
        /// </summary>
        /// <returns></returns>
        public bool DoesFullPathExist()
        {
            // Null counts as existing, and so does a path no longer than the drive string, meaning
            // the drive root; only deeper paths are checked on disk. This throws if Path is set
            // while Drive is null.
            return (this.CurrentLocationDescriptor.Path == null ||
                //path got reset to root level
                (this.CurrentLocationDescriptor.Path.Length <= this.CurrentLocationDescriptor.Drive.Length) ||
                this.localFileBrowser.ValidatePath(PathFormatter.FormatFullPath(this.CurrentLocationDescriptor)));
        }

        public bool DoesMachineExist()
        {
            //the control should check for machine whenever we browse
            //events must make sure to blank this variable if new selections occur
            return true;
        }

        /// <summary>
        /// Rejects path characters and wildcards as well as the system's invalid path chars, so the
        /// name must be a single plain file name.
        /// </summary>
        public bool HasInvalidCharacters(string filename)
        {
            if (filename.IndexOfAny(System.IO.Path.GetInvalidPathChars()) >= 0)
                return true;

            if (filename.IndexOfAny(@"/\".ToCharArray()) >= 0)
                return true;

            if (filename.IndexOfAny(WILDCARDS.ToCharArray()) >= 0)
                return true;

            return false;
        }

        public bool DoesFileExist()
        {
            // Uses the typed name as it is, so a name holding wildcards is looked up literally.
            return System.IO.File.Exists(System.IO.Path.Combine(PathFormatter.FormatFullPath(CurrentLocationDescriptor), CurrentDataItemName));
        }

        public bool ContainsWildcards()
        {
            return this.CurrentDataItemName.IndexOfAny(WILDCARDS.ToCharArray()) >= 0;
        }

        /// <summary>
        /// Parse the passed string and initialize datasource(server), path, and filename members
        /// </summary>
        /// <param name="passedString"></param>
        public void ParsePath(string passedString)
        {
            //parses \\machine\datasource\path\filename(or /).  
            ArrayList PathArray = new ArrayList();
            PathArray.Clear();
            int index;

            //If NULL, stop
            if (passedString == null || passedString.Length == 0)
            {
                return;
            }
            //Is it UNC? Strip the host name
            if (passedString.StartsWith(@"\\") || passedString.StartsWith(@"//"))
            {
                index = passedString.IndexOfAny(@"\/".ToCharArray(), 2);
                if (index <= -1)
                    index = passedString.Length;
                passedString = passedString.Substring(index);
            }
            //Check for drive information, put on CurrentLocationDescriptor.Drive, trim the string 
            //to have just the path and filename
            index = passedString.IndexOfAny(new char[] { ':' });
            // Only a colon at index 1 marks a drive letter; "x:" is kept with its colon and
            // removed from the rest.
            if (index == 1)
            {
                this.CurrentLocationDescriptor.Drive = passedString.Substring(0, 2);
                passedString = passedString.Substring(index + 1);
            }

            if (CurrentLocationDescriptor.Drive == null || CurrentLocationDescriptor.Drive.Length == 0)
            {
                if (passedString.StartsWith("/"))
                {
                    CurrentLocationDescriptor.Drive = passedString.Substring(0, 1);
                    passedString.Substring(1);
                }
            }

            //Check for filename information, set and trim accordingly
            //this makes sense in the case of simple path/filename assignment (Unix)
            if (!passedString.EndsWith(@"\") && !passedString.EndsWith(@"/"))
            {
                // Text after the last separator is the file name. With no separator, the path part
                // becomes just PathSeparator.
                index = passedString.LastIndexOfAny(@"\/".ToCharArray());
                // Written to the field, not the property, so this parse does not start another
                // one.
                this._CurrentDataItemName = passedString.Substring(index + 1);
                if (index > -1)
                    passedString = passedString.Substring(0, index);
                else //take off the file name, may not have a path
                    passedString = PathSeparator;
            }
            else //no filename
                this._CurrentDataItemName = string.Empty;

            //What's left is the path portion of the string
            foreach (string tempPath in passedString.Split(@"\/".ToCharArray()))
            {
                if (tempPath != "")
                    PathArray.Add(tempPath);
            }

            //check for '..' or '.' 
            if (PathArray.Contains("..") || PathArray.Contains("."))
            {
                PathArray = FormatRelativePath(PathArray);
            }

            if (PathArray.Count > 0)
            {
                // The marker from FormatRelativePath means ".." climbed above every drive, so
                // drive and file name are cleared to show the machine level.
                if ((string)PathArray[0] == MACHINE_LEVEL)
                {
                    CurrentDataItemName = string.Empty;
                    CurrentLocationDescriptor.Drive = string.Empty;
                }
                else
                    CurrentLocationDescriptor.Path = string.Join(PathSeparator, (string[])PathArray.ToArray(typeof(string)));
            }
            else
                CurrentLocationDescriptor.Path = string.Empty;
        }

        /// <summary>
        /// Used when .. or . is in the path;
        /// </summary>
        /// <param name="relativepathItems"></param>
        /// <returns></returns>
        private ArrayList FormatRelativePath(ArrayList relativepathItems)
        {
            // Throws if the current Path is null.
            string currentstr = this.CurrentLocationDescriptor.Path;
            ArrayList pathArray = new ArrayList();

            //breaks up the path into its sections
            foreach (string tempPath in currentstr.Split(@"\/".ToCharArray()))
            {
                if (tempPath != "")
                    pathArray.Add(tempPath);
            }

            for (int i = 0; i < relativepathItems.Count; i++)
            {
                if (relativepathItems[i].ToString() == "..")
                {
                    // A ".." with nothing left to remove is dropped, so extra ".." stops at the
                    // top.
                    int last = pathArray.Count - 1;
                    if (last > -1)
                        pathArray.RemoveAt(last);
                }

                //don't add . to the path
                if (relativepathItems[i].ToString() != ".." && relativepathItems[i].ToString() != ".")
                {
                    string tempstring = relativepathItems[i].ToString();
                    if (tempstring != String.Empty)
                        pathArray.Add(tempstring);
                }
            }


            // get rid of machine name
            if (pathArray.Count > 0)
                pathArray.RemoveAt(0);
            //we are at root level
            else
                pathArray.Add(MACHINE_LEVEL);
            return pathArray;
        }

        #endregion

    }
}
