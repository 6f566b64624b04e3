using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// A label control used exclusively for section titles on a platform page.  Same as the Title except
	/// it is one third the regular size.
	/// </summary>
	[Designer( typeof( LabelDesigner ) )]
	[ToolboxBitmap( typeof( System.Windows.Forms.Label ) )]
	public class GroupLabel : System.Windows.Forms.Label
	{
		private const int LINE_HEIGHT = 2;

		public GroupLabel()
		{
			ApplyDefaults();
		}


		private void ApplyDefaults()
		{
			Font	f1 = this.Font;
			// One point larger and bold, the smallest of the three title sizes.
			Font	f2 = new Font( f1.Name, f1.Size + 1, FontStyle.Bold );

			this.Font	= f2;
			this.Height = 25;
		}


		protected override void OnPaint( System.Windows.Forms.PaintEventArgs e )
		{
			base.OnPaint( e );
			LinearGradientBrush brush = new LinearGradientBrush(new Point(this.ClientRectangle.Left, this.ClientRectangle.Bottom - LINE_HEIGHT), new Point(this.ClientRectangle.Right, this.ClientRectangle.Bottom), SystemColors.ActiveCaption, this.BackColor);
			// Draws a 2-pixel strip that fades from ActiveCaption into the back colour. At height
			// 25 it covers rows 23 and 24.
			e.Graphics.FillRectangle(brush, this.ClientRectangle.Left, this.ClientRectangle.Bottom - LINE_HEIGHT, this.ClientRectangle.Right - this.ClientRectangle.Left, LINE_HEIGHT);
		}
	}
}
