/*
 * Draws a section label: the text at the top-left, then an etched rule made of a dark line with a
 * white line one pixel below it. The rule runs from just past the text to the right edge, at half
 * the text height. With no text, the rule spans the full width at the vertical middle. Colors
 * switch to gray text when the control is disabled, and any change to the text or enabled state
 * repaints it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// A section label control used for IXNEDEX pages.
	/// </summary>
	[Designer( typeof( LabelDesigner ) )]
	[ToolboxBitmap( typeof( System.Windows.Forms.Label ) )]
	public class BevelLabel : System.Windows.Forms.Control
	{
		/// <summary>
		/// Pixels between the measured text width and the start of the rule.
		/// </summary>
		private const int	bevelGap	= 8;
		
		public BevelLabel()
		{
			SetStyle( ControlStyles.SupportsTransparentBackColor, true );
		}


		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int center = 0;
			int line1Width = 0, line2Width = 0;

			StringFormat stringFormat = StringFormat.GenericTypographic;
			if (ShowKeyboardCues) 
				stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			else
				stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide;

			if (RightToLeft == System.Windows.Forms.RightToLeft.Yes)
				stringFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;

			stringFormat.FormatFlags |= StringFormatFlags.NoWrap;
			stringFormat.Alignment = StringAlignment.Near;
			stringFormat.LineAlignment = StringAlignment.Near;

			if(this.Text.Length == 0)
			{
				center = this.ClientRectangle.Height / 2;
				line2Width = this.ClientRectangle.Width;
				line1Width = 0;
			}
			else
			{
				// Example: text measuring 50 by 14 gives center 7 and line1Width 58, so on a
				// 200-wide control the rule runs from x 58 to 200 at y 7 and 8.
				SizeF cs = Size.Ceiling(e.Graphics.MeasureString(this.Text, this.Font, this.ClientRectangle.Width, stringFormat));
				center = (int) cs.Height / 2;
				line1Width = (int) (cs.Width + bevelGap);
				line2Width = this.ClientRectangle.Width - line1Width;
			}

			Brush		brush = null;
			Pen			pen = null;
			Pen			whitePen;

			whitePen = new Pen( System.Drawing.Color.White );
			if( this.Enabled )
			{
				pen		= System.Drawing.SystemPens.ControlDark;
				brush	= new SolidBrush( this.ForeColor );
			}
			else
			{
				pen		= System.Drawing.SystemPens.GrayText;
				brush	= new SolidBrush( System.Drawing.SystemColors.GrayText );
			}

			if( this.Text.Length > 0 )
				e.Graphics.DrawString( this.Text, this.Font, brush, 0.0f, 0.0f, stringFormat ); 

			// Skipped when the text plus the gap fills the whole width.
			if (line2Width > 0)
			{
				e.Graphics.DrawLine( pen, line1Width, center, this.ClientRectangle.Width, center );
				e.Graphics.DrawLine( whitePen, line1Width, center + 1, this.ClientRectangle.Width, center + 1 );
			}

			// The pen comes from SystemPens and is not disposed here; only the objects this method
			// created are.
			brush.Dispose();
			whitePen.Dispose();
		}


		protected override void OnTextChanged( EventArgs e )
		{
			base.OnTextChanged (e);
			this.Invalidate (true);			
		}


		protected override void OnEnabledChanged( EventArgs e )
		{
			base.OnEnabledChanged (e);
			this.Invalidate (true);
		}
	}
}
