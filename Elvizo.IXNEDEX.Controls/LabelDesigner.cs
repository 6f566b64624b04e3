/*
 * Designer for the label controls that hides FlatStyle and Image by removing them from the
 * designer's property list.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace Elvizo.IXNEDEX.Controls
{
	public class LabelDesigner : System.Windows.Forms.Design.ControlDesigner
	{
		protected override void PostFilterProperties(IDictionary properties)
		{
			properties.Remove("FlatStyle");
			properties.Remove("Image");
		}
	}
}
