/*
 * Derives an Infragistics button that sets its look in the constructor: non-flat, OS-themed,
 * hot-tracking and outlined. The designer class beside it declares its own PostFilterProperties
 * with an empty body.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win;
using Infragistics.Win.Misc;


namespace Elvizo.IXNEDEX.Controls
{
	[Designer(typeof(ButtonDesigner))]
	public class Button : UltraButton
	{
		#region Construction and Destruction

		public Button()
		{
			// defaulting to modern look
			this.ApplyDefaults();
		}

		#endregion

		#region Other Private Methods
		/// <summary>
		/// Method used to normalize the control in regards to mdoern look
		/// </summary>
		private void ApplyDefaults()
		{
			this.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			this.UseOsThemes = DefaultableBoolean.True;
			this.UseHotTracking = DefaultableBoolean.True;
			this.ShowOutline = true;
		}

		#endregion

	}


	public class ButtonDesigner : ControlDesigner 
	{
		/// <summary>
		/// The empty body does not call the base method and removes or adds nothing.
		/// </summary>
		protected override void PostFilterProperties(System.Collections.IDictionary properties)
		{
		}
	}
}
