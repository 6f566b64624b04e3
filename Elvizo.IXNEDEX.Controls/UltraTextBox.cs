/*
 * Formatted text editor that turns flat mode off and OS theming on when built; the public
 * ApplyDefaults lets callers restore both settings later.
 */
using System.Windows.Forms;

using Infragistics.Win.FormattedLinkLabel;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for UltraTextBox.
	/// </summary>
	public class UltraTextBox : UltraFormattedTextEditor
	{
        public UltraTextBox()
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
