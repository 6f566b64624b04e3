/*
 * Designer whose property post-filter returns at once, leaving the property list untouched.
 */
using System.Collections;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace Elvizo.IXNEDEX.Controls
{
	public class BevelLabelDesigner : System.Windows.Forms.Design.ControlDesigner
	{
		protected override void PostFilterProperties(IDictionary properties)
		{
			return;
		}
	}
}
