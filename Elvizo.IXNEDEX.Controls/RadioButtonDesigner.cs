/*
 * Removes FlatStyle from the design-time property list, so the System style set by RadioButton is
 * not changed there.
 */
namespace Elvizo.IXNEDEX.Controls
{
	using System.Collections;
	using System.ComponentModel.Design;
	using System.Windows.Forms.Design;

	/// <summary>
	/// Summary description for RadioButtonDesigner.
	/// </summary>
	public class RadioButtonDesigner : System.Windows.Forms.Design.ControlDesigner
	{
	
		protected override void PostFilterProperties(IDictionary properties)
		{
			properties.Remove( "FlatStyle" );
		}
	}
}
