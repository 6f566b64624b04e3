/*
 * Design-time designer for DockManager that removes the FlatMode and SupportThemes entries from
 * its property list, so they are hidden from the properties window.
 */
using System.Collections;
using Infragistics.Win.UltraWinDock;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for DockManagerDesigner.
	/// </summary>
	public class DockManagerDesigner : Infragistics.Win.UltraWinDock.Design.UltraDockManagerDesigner
	{
		public DockManagerDesigner()
		{
		}

		protected override void PostFilterProperties(IDictionary properties)
		{
			properties.Remove("FlatMode");
			properties.Remove("SupportThemes");
		}
	}
}
