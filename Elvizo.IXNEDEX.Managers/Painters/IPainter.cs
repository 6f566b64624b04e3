using System.Drawing;
using Elvizo.IXNEDEX.Managers.Models;

namespace Elvizo.IXNEDEX.Managers.Painters
{
    /// <summary>
    /// Base painter interface.
    /// </summary>
    public interface IPainter
    {
        /// <summary>
        /// Get the identifier for this painter.
        /// </summary>
        string ID { get; }
        /// <summary>
        /// Get the Image to draw in the 'legend.'
        /// </summary>
        Image Image { get; }
        /// <summary>
        /// Get tooltip text for this painter.
        /// </summary>
        string Tooltip { get; }
        /// <summary>
        /// Get the label of this painter.
        /// </summary>
        string Label { get; }
        /// <summary>
        /// Get the name of the folder to place in the 'legend.'
        /// </summary>
        string Folder { get; }
        /// <summary>
        /// Get the folder Image.
        /// </summary>
        Image FolderImage { get; }
        /// <summary>
        /// Perform intialization with model.
        /// </summary>
        /// <param name="model">Model to intialize with.</param>
        void Initialize( IModel model );
        /// <summary>
        /// Perform clean up actions.
        /// </summary>
        void Shutdown();
    }
}
