namespace Elvizo.IXNEDEX.Managers.Views
{
    /// <summary>
    /// <para>
    /// 	Provides an interface for adding optional UI.  This interface is
    /// 	used for determining whether or not a UI should be shown or hidden
    /// 	based on a runtime calculation.
    /// </para>
    /// </summary>
    public interface IOptionalView : IView
    {
        /// <summary>
        /// Indicates whether the view should be shown.
        /// </summary>
        bool ShowView { get; }
    }
}
