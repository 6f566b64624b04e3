using System;
using Infragistics.Win.UltraWinEditors;
using System.ComponentModel;
using Infragistics.Win;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// Provides a numeric editor and helps set the style of the editor.

    /// </summary>

    [Designer(typeof(NumericEditorDesigner))]

    public class NumericEditor : UltraNumericEditor
    {
        #region Constructors
        /// <summary>Initializes a new instance of the <see cref="NumericEditor"/> class.</summary>

        public NumericEditor(): base()
        {
            this.ApplyDefaults();
        }
        #endregion Constructor
        #region ApplyDefaults
        private void ApplyDefaults()
        {
            // Non-flat drawing with OS themes gives the editor the system's native look.
            this.UseFlatMode = DefaultableBoolean.False;
            this.UseOsThemes=DefaultableBoolean.True;
            this.AfterEnterEditMode += new EventHandler(NumericEditor_AfterEnterEditMode);
        }

        void NumericEditor_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Selecting all on entering edit mode lets typing replace the whole number instead of
            // adding to it.
            this.SelectAll();
        }
        #endregion
    }
}
