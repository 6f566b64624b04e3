namespace Elvizo.IXNEDEX.Managers.Views
{
    /// <summary>
    /// Classes that support this interface should have a view.
    /// </summary>
    public interface IHasIView
    {
        /// <summary>
        /// Get the view.
        /// </summary>
        IView View { get; }
    }
}
