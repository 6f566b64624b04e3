/*
 * Describes a browsable location through three kinds of members. Read-only facts cover its title,
 * its icon and the messages for a missing file, path or data source. Settable current-state values
 * cover the filter, the selected item names, the machine and the location descriptor. Operations
 * list the contents and the file servers, move up a folder, load and save settings, open, and
 * check names and existence.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;

namespace Elvizo.IXNEDEX.Controls.FileBrowser
{
    /// <summary>
    /// A place the open file form browses: the local machine or the file servers.
    /// </summary>
    public interface IPlace
    {
        string ID { get; }
        string PlaceTitle { get; }
        Image Icon { get; }
        string FileNotFoundMessage { get; }
        string InvalidDatasourceMessage { get; }
        string PathNotFoundMessage { get; }
        bool IsAtRootDirectory { get; }
        ServerItem CurrentServerItem { get; }
        StringCollection DataSources { get; }
        Dictionary<string, string> AvailableFilters { get; }
        bool CanFilter { get; }
        string CurrentFilter { get; set; }
        string CurrentDataItemName { get; set; }
        string[] CurrentMultipleDataItemNames { get; set; }
        string CurrentMachineName { get; set; }
        LocationDescriptor CurrentLocationDescriptor { get; set; }
        IList GetFileServers();
        BrowserDataItem[] GetCurrentFolderContents();
        void NavigateUpAFolder();
        void LoadSettings();
        void SaveSettings();
        /// <summary>
        /// These checks and Open take no arguments, so they work on the current state set through
        /// the properties above.
        /// </summary>
        bool Open();
        bool DoesFileExist();
        bool DoesFullPathExist();
        bool ContainsWildcards();
        bool HasInvalidCharacters(string filename);
    }
}
