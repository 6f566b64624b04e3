using System.Windows.Forms;

namespace Elvizo.IXNEDEX.Controls.FileBrowser
{
    /// <summary>
    /// A browse dialog: the caller sets its data and start values, initializes and shows it, then reads the choice.
    /// </summary>
    public interface IBrowserForm
    {
        void SetBrowserData(IBrowserData data);
        void SetBrowserValidation(IBrowserValidation validation);
        void InitializeForm();
        DialogResult ShowDialog();
        string Header { get; set; }
        string FullPath { get; set; }
        string FileName { get; set; }
        string PathSeparator { get; set; }
        string SelectedDataSource { get; set; }
        string SelectedMachineName { get; set; }
        object FileID { get; set; }
        bool FileExistRequired { set; }
    }
}
