using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Elvizo.IXNEDEX.Controls;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// Provides a combo specifically intended for drop down lists.
    /// </summary>
    [Designer(typeof(ComboDesigner))]
    public class Combo : UltraCombo, ISupportInitialize
    {
        private bool displayGridLines = true;

        /// <summary>
        /// Initializes a new instance of the Combo class.
        /// </summary>
        public Combo()
        {
            if (!this.DesignMode)
                ApplyDefaults();
        }



        #region ISupportInitialize Members

        public virtual void BeginInit()
        {
            
        }

        public virtual void EndInit()
        {
            // Runs after the designer-serialized properties are loaded. These appearances
            // therefore override the loaded ones, while DisplayGridLines keeps its loaded value.
            ApplyDefaults();
        }

        private void ApplyDefaults()
        {            
            UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            
            // Set up the Appearance objects for the Layout and for the band
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance rowAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance cellAppearance = new Infragistics.Win.Appearance();

            // layout appearance
            appearance.BackColor = SystemColors.Window;
            // Window background for the whole layout and, below, for every cell.
            DisplayLayout.Appearance = appearance;

			// Rows keep their borders unless grid lines are off. When off, the borders take the
			// window colour and vanish against the background.
			if (!this.DisplayGridLines)
			{
				// row appearance
				rowAppearance.BorderColor = System.Drawing.SystemColors.Window;
                DisplayLayout.Override.RowAppearance = rowAppearance;
			}

			// cell appearance
			cellAppearance.BackColor = System.Drawing.SystemColors.Window;
            DisplayLayout.Override.CellAppearance = cellAppearance;
		}

        #endregion
        #region Properties

        /// <summary>
		/// Returns or sets whether to display a line between each row (for the first band).
		/// This is the default behavior in a normal UltraWinGrid but is not common in a Combo. 
		/// It can also be configured via the DisplayLayout.Override.RowAppearance.BorderColor property.
		/// </summary>
        [Category("Appearance")]
        [Description("Display a line between each row (for the first band)")]
		[DefaultValue(true)]
		public virtual bool DisplayGridLines
		{
			get
			{
				return this.displayGridLines;
			}
			set
			{
				// Only false replaces the row appearance. Setting true later leaves whatever row
				// appearance is already there.
				if (!value)
				{
					// row appearance
					Infragistics.Win.Appearance rowAppearance = new Infragistics.Win.Appearance();
					rowAppearance.BorderColor = System.Drawing.SystemColors.Window;
					this.DisplayLayout.Override.RowAppearance = rowAppearance;
				}
				displayGridLines = value;
			}
		}


		#endregion
	}

    public class ComboDesigner : Infragistics.Win.UltraWinGrid.Design.UltraGridDesigner
    {
        protected override void PostFilterProperties(System.Collections.IDictionary properties)
        {
            // ApplyDefaults fixes these in code, so the designer does not offer them.
            properties.Remove("FlatMode");
            properties.Remove("SupportThemes");         
        }
    }
}
