/*
 * Label whose constructor sets FlatStyle to System, so the operating system draws its text.
 */
namespace Elvizo.IXNEDEX.Controls {
	[System.ComponentModel.Designer(typeof(LabelDesigner)), System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.Label))]
	public class Label : System.Windows.Forms.Label {
		public Label() {
			ApplyDefaults();
		}

		private void ApplyDefaults() {
			this.FlatStyle = System.Windows.Forms.FlatStyle.System;
		}
	}//end class
}
