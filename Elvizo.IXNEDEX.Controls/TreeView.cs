using Infragistics.Win.UltraWinTree;
using System.Drawing;
using System.ComponentModel;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// A control that represents a tree or hierarchy of objects or attributes.
    /// Each node has an associated display text.
    /// </summary>
    public class TreeView : UltraTree, ISupportInitialize
    {
        #region Constructors
        /// <summary>
        /// Creates an instance of the Tree class.
        /// </summary>
        public TreeView()
            : base()
        {
            // Defaults are skipped in design mode here; EndInit applies them again after the
            // designer has loaded the control.
            if (!this.DesignMode)
            {
                ApplyDefaults();
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Applies a set of default settings for the TreeView when initially created.
        /// </summary>
        private void ApplyDefaults()
        {
            this.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ImageTransparentColor = Color.Magenta;
        }
        #endregion

        #region ISupportsInitialize Members

        public void BeginInit()
        {
            //Left intentially blank
        }

        /// <summary>
        /// EndInit runs after the serialized properties are set, so calling ApplyDefaults here
        /// overrides any flat mode or theme value that was loaded.
        /// </summary>
        public void EndInit()
        {
            //Currently the designer is not serializing the Flatmode and SupportThemes properties
            //so we are ensuring they are applied.
            ApplyDefaults();
        }

        #endregion
    }
}
