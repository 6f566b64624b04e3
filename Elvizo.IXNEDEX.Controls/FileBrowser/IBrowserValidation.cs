namespace Elvizo.IXNEDEX.Controls.FileBrowser
{
    /// <summary>
    /// Validation handed to a browse view; the views keep it and call nothing on it.
    /// </summary>
    public interface IBrowserValidation
    {
    }
}
