/*
 * Configures a third-party text editor to mask its input with an asterisk and to draw with
 * operating system themes instead of flat mode, by calling ApplyDefaults once from the
 * constructor.
 */
using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for PasswordEditor.
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(PasswordEditor),"Images.PasswordEditor.bmp")]
	public class PasswordEditor : Infragistics.Win.UltraWinEditors.UltraTextEditor
	{
		#region Constructor

		public PasswordEditor()
			: base()
		{			
			ApplyDefaults();
		}

		#endregion "Constructor"

		/// <summary>
		/// This is public, so callers can reapply the same masking and theme settings after
		/// changing them.
		/// </summary>
		public void ApplyDefaults()
		{
			string passwordChar = "*";
			// The one-character string converts to that single char; a longer or empty string
			// would make Convert.ToChar throw.
			PasswordChar = System.Convert.ToChar(passwordChar);
			UseFlatMode = DefaultableBoolean.False;
			UseOsThemes = DefaultableBoolean.True;
		}
	}
}
