/*
 * Hides the BorderColor and BorderStyle entries from the design-time property list for the custom
 * Panel, so they cannot be edited there.
 */
using System.Collections;
using System.Windows.Forms.Design;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for PanelDesigner.
	/// </summary>
	public class PanelDesigner : ScrollableControlDesigner
	{
		#region Properties

		protected override void PostFilterProperties(IDictionary properties)
		{
			// Removing a key that is not in the dictionary is a no-op, so this is harmless if a
			// property is absent.
			properties.Remove("BorderColor");
			properties.Remove("BorderStyle");
		}

		#endregion Properties
	}

}
