/*
 * Subclasses the standard property grid and attaches PropertyGridDesigner. The constructor calls
 * ApplyDefaults, which currently sets nothing, so the grid behaves exactly like its base class.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for PropertyGrid.
	/// </summary>
	[Designer(typeof(PropertyGridDesigner))]
    [System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.PropertyGrid))]
	public class PropertyGrid : System.Windows.Forms.PropertyGrid
	{
		#region Constructor

		public PropertyGrid()
			: base()
		{
			ApplyDefaults();
		}

		#endregion "Constructor"

		#region Private functions.

		/// <summary>
		/// Empty, so new instances keep the base property grid's settings.
		/// </summary>
		private void ApplyDefaults()
		{
		}

		#endregion "Private functions."
	}
}
