namespace Elvizo.IXNEDEX.Controls.FileBrowser
{
    /// <summary>
    /// What the open file form asks for: one file, several files, a name to save to, or a folder.
    /// </summary>
    public enum OpenOrSaveType
    {
        OpenSingle,
        OpenMultiple,
        Save,
        OpenDirectory
    }
}
