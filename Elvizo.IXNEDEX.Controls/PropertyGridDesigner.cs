/*
 * Design-time support for the custom PropertyGrid. It neither removes any properties nor adds any
 * verbs of its own.
 */
namespace Elvizo.IXNEDEX.Controls
{
	using System.Collections;
	using System.ComponentModel.Design;
	using System.Windows.Forms.Design;

	/// <summary>
	/// Summary description for PropertyGridDesigner.
	/// </summary>
	public class PropertyGridDesigner : System.Windows.Forms.Design.ControlDesigner
	{

		/// <summary>
		/// The property dictionary is left unchanged.
		/// </summary>
		protected override void PostFilterProperties(IDictionary properties)
		{
		}

		public override DesignerVerbCollection Verbs
		{
			get
			{
				// Only the verbs the base designer supplies are offered.
				return base.Verbs;
			}
		}

	}
}
