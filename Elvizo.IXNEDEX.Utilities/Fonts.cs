using System.Drawing;

namespace Elvizo.IXNEDEX.Utilities
{
	/// <summary>
	/// Font wrapper class.
	/// </summary>
	public class Fonts
	{
        /// <summary>
        /// Returns the system's default font.
        /// </summary>
        public static Font UnicodeFont
        {
            // Returns SystemFonts.DefaultFont on each call, despite the property's name.
            get { return System.Drawing.SystemFonts.DefaultFont; }
        }
	}
}
