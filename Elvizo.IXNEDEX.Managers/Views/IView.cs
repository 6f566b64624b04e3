using System.Windows.Forms;
using Elvizo.IXNEDEX.Managers.Models;

namespace Elvizo.IXNEDEX.Managers.Views
{
    #region View Interface
    /// <summary>
    /// Base view interface all view managers must conform to.
    /// </summary>
    public interface IView
    {
        /// <summary>
        /// Get the identifier for this view.
        /// </summary>
        string ID { get; }
        /// <summary>
        /// Get the control for this view.
        /// </summary>
        Control Control { get; }
        /// <summary>
        /// Indicate whether this view is in a dirty  state.
        /// </summary>
        bool Dirty { get; }
        /// <summary>
        /// Set whether this view is active.
        /// </summary>
        bool IsActive { get; set; }
        /// <summary>
        /// Set whether this view is shown.
        /// </summary>
        bool IsShown { get; set; }
        /// <summary>
        /// Set whether this view is readonly.
        /// </summary>
        bool IsReadOnly { get; set; }
        /// <summary>
        /// Initialization point for this view.
        /// </summary>
        /// <param name="model">Model to intialize with.</param>
        void Initialize(IModel model);
        /// <summary>
        /// Perform validation for this view.
        /// </summary>
        /// <returns>True if validation successful; otherwise, false.</returns>
        bool Validate();
        /// <summary>
        /// <para>
        /// 	Revert all changes that have been made in the view back to its
        /// 	original state.
        /// </para>
        /// </summary>
        void Revert();
        /// <summary>
        /// <para>
        /// 	Save all changes from the view to memory.
        /// </para>
        /// </summary>    
        void SaveChanges();
        /// <summary>
        /// Shutdown point for this view.
        /// </summary>
        void Shutdown();
    }
    #endregion
}
