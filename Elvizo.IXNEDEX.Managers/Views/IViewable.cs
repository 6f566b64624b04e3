using Elvizo.IXNEDEX.Managers.Models;

namespace Elvizo.IXNEDEX.Managers.Views
{
    #region Viewable Interface
    /// <summary>
    /// Base interface for all viewable items.
    /// </summary>
    public interface IViewable
    {
        /// <summary>
        /// Prepare the view for showing.
        /// </summary>
        void ShowView();            
        /// <summary>
        /// Get the model for this context.
        /// </summary>
        IModel Model { get; }
        /// <summary>
        /// Get the View for this context.
        /// </summary>
        IView View { get; }
        /// <summary>
        /// Get/Set the name of this viewable.
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Get the ID for this viewable.
        /// </summary>
        string ID { get; }
    }
    #endregion
}
