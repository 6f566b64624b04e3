using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// A label control used exclusively for section titles on a platform page.  Same as the Title except
	/// it is half the size.
	/// </summary>
	[Designer( typeof( LabelDesigner ) )]
	[ToolboxBitmap( typeof( System.Windows.Forms.Label ) )]
	public class HeaderLabel : System.Windows.Forms.Label
	{
		private const int LINE_HEIGHT = 4;

		public HeaderLabel()
		{
			ApplyDefaults();
		}


		private void ApplyDefaults()
		{
			Font	f1 = this.Font;
			// Two points larger and bold, between TitleLabel's +3 and GroupLabel's +1.
			Font	f2 = new Font( f1.Name, f1.Size + 2, FontStyle.Bold );

			this.Font	= f2;
			this.Height = 25;
		}


		protected override void OnPaint( System.Windows.Forms.PaintEventArgs e )
		{
			base.OnPaint( e );
			LinearGradientBrush brush = new LinearGradientBrush(new Point(this.ClientRectangle.Left, this.ClientRectangle.Bottom - LINE_HEIGHT), new Point(this.ClientRectangle.Right, this.ClientRectangle.Bottom), SystemColors.ActiveCaption, this.BackColor);
			// Draws a 4-pixel strip along the bottom edge that fades from ActiveCaption into the
			// back colour. At height 25 it covers rows 21 to 24.
			e.Graphics.FillRectangle(brush, this.ClientRectangle.Left, this.ClientRectangle.Bottom - LINE_HEIGHT, this.ClientRectangle.Right - this.ClientRectangle.Left, LINE_HEIGHT);
		}
	}
}
