/*
 * Infragistics text editor that turns flat mode off and OS theming on when built; ApplyDefaults is
 * public, so callers can reapply both settings.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for TextEditor.
	/// </summary>
	public class TextEditor : UltraTextEditor
	{
        public TextEditor()
        {
            ApplyDefaults();
        }
        public void ApplyDefaults()
        {
            UseFlatMode =  Infragistics.Win.DefaultableBoolean.False;
            UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
        }	
	}
}
