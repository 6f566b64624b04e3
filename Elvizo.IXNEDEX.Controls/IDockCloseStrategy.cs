namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// Decides whether a docked pane may close; false cancels the close.
    /// </summary>
    public interface IDockCloseStrategy
    {
        bool CanClose();
    }
}
