/*
 * Toolbar manager whose constructor applies fixed look defaults: drawing that is not flat and uses
 * operating-system themes, magenta as the transparent image color, and a vertical gradient from
 * Control to Window behind menu-colored text.
 */
using System.ComponentModel;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// A specialized UltraToolbarsManager used by SlidingPanels to provide
	/// tool bars for control over the SlidingPanels.
	/// </summary>
    [DesignerAttribute(typeof(Elvizo.IXNEDEX.Controls.ToolBarsManagerDesigner))]
    public class ToolBarsManager : UltraToolbarsManager
    {
        #region Constructor
        /// <summary>
        /// Creates a ToolBarsManager object.
        /// </summary>
        public ToolBarsManager()
            : base()
        {
            ApplyDefaults();
        }
        #endregion

        #region Private Methods
        private void ApplyDefaults()
        {
            this.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ImageTransparentColor = Color.Magenta;

            // A new Appearance object is built and assigned, so the manager's whole appearance is
            // replaced rather than adjusted.
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = SystemColors.Control;
            appearance.BackColor2 = SystemColors.Window;
            // Aligns the gradient to the containing area rather than to each element.
            appearance.BackGradientAlignment = GradientAlignment.Container;
            appearance.BackGradientStyle = GradientStyle.Vertical;
            appearance.ForeColor = SystemColors.MenuText;
            this.Appearance = appearance;

            // Menus get their own separate appearance, which sets only a Menu back color.
            Infragistics.Win.Appearance menuAppearance = new Infragistics.Win.Appearance();
            menuAppearance.BackColor = SystemColors.Menu;
            this.MenuSettings.Appearance = menuAppearance;

        }
        #endregion
    }
}
