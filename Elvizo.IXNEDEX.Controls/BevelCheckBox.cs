using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Elvizo.IXNEDEX.Controls
{
	[Designer(typeof(BevelCheckBoxDesigner))]
	[ToolboxBitmap(typeof(CheckBox))]
	public class BevelCheckBox : CheckBox
	{
		#region Constants
		const int CheckBoxGap = 20;
		const int bevelGap = 28;
		#endregion

		#region Declarations
		private System.ComponentModel.Container components;
		#endregion
		
		#region Construction and Destructions
		public BevelCheckBox()
		{
			InitializeComponent();
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Draws an etched rule from just past the text to the right edge: a dark line with a white
		/// line one pixel below it.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// simply draw a bevel to the right of the text
			int iWidth;
			int iYPos;
			int iXPos;
			// cache the pens
			Pen highlightPen = new Pen(Color.White);
			// calculate sizes based on the width of the text
			StringFormat GenericTypoGraphic = StringFormat.GenericTypographic;
			// With no text the rule starts at CheckBoxGap, which leaves room for the check glyph.
			if (this.Text.Length == 0)
			{
				iYPos = this.Height/2-1;
				iWidth = this.ClientRectangle.Width;
				iXPos = CheckBoxGap;
			}
			else
			{
				SizeF stringSize;
				// Measured width is capped at the client width and rounded up. For example, text
				// 53.2 wide becomes 54, so the rule starts at 82.
				stringSize = Size.Ceiling(e.Graphics.MeasureString(this.Text, this.Font, this.ClientRectangle.Width, GenericTypoGraphic));
				iYPos = this.Height/2-1;
				iXPos = (int)(stringSize.Width+bevelGap);
				iWidth = this.ClientRectangle.Width-iXPos;
			}
			Brush brush;
			Pen darkPen;
			if (this.Enabled)
			{
				darkPen = SystemPens.ControlDark;
				brush = new SolidBrush(this.ForeColor);
			}
			else
			{
				darkPen = SystemPens.GrayText;
				brush = new SolidBrush(SystemColors.GrayText);
			}
			// Nothing is drawn when the text leaves no room on the right.
			if (iWidth>0)
			{
				e.Graphics.DrawLine(darkPen, iXPos, iYPos, this.ClientRectangle.Width, iYPos);
				e.Graphics.DrawLine(highlightPen, iXPos, iYPos+1, this.ClientRectangle.Width, iYPos+1);
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
