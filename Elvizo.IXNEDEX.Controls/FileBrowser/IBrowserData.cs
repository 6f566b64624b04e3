using System.Collections.Specialized;

namespace Elvizo.IXNEDEX.Controls.FileBrowser
{
    /// <summary>
    /// Supplies the columns, data sources and items a browse view shows.
    /// </summary>
    public interface IBrowserData
    {
        string Path { get; set; }
        string DataSource { get; set; }
        string FileName { get; set; }
        BrowserColumn[] GetColumnNames();
        StringCollection GetDataSources();
        BrowserDataItem[] GetDataItems();
        bool ValidatePath(string passedPath);
    }
}
