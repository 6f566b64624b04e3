/*
 * Draws a tick scale whose spacing is the measured width of one ScaleFont character, so the marks
 * line up with monospaced text. HScrollPosition shifts all marks in pixels and StartValue offsets
 * their numbers, and both repaint on change. MarkAt turns a pixel x into a 0-based mark index and
 * is shared by painting, mouse tracking and the position tooltip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// A horizontal scale with one mark per character of ScaleFont, numbered from StartValue,
	/// drawn in step with the record display and the column headers.
	/// </summary>
	public class Ruler : System.Windows.Forms.Control
	{
		private Font scaleFont;
		/// <summary>
		/// Pixel distance between marks; it stays 8 until ScaleFont is set and measured.
		/// </summary>
		private float characterWidth = 8f;
		private float hScrollPosition;
		private double startValue;
		private bool snapToMark;
		private bool showIntervalTip;
		private bool showPositionTip;
		private bool mouseTrackingOn;
		/// <summary>
		/// -1 means no mark is highlighted.
		/// </summary>
		private int trackedMark = -1;
		private ToolTip toolTip = new ToolTip();

		public Ruler()
		{
			// Double-buffered user painting avoids flicker, since the ruler repaints on every
			// scroll change and tracked mouse move.
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			Height = 28;
		}

		[Description("The font whose character width sets the distance between marks.")]
		public Font ScaleFont
		{
			// With no ScaleFont set, or with it set to null, the control's own Font is used.
			get { return scaleFont ?? Font; }
			set
			{
				scaleFont = value;
				// The width is recomputed only here, so a later Font change does not alter the
				// spacing while ScaleFont is unset.
				using (Graphics g = CreateGraphics())
				{
					characterWidth = MeasureCharacterWidth(g);
				}
				Invalidate();
			}
		}

		[Description("The pixel offset from which the marks are shown.")]
		public float HScrollPosition
		{
			get { return hScrollPosition; }
			set { hScrollPosition = value; Invalidate(); }
		}

		[Description("The number of the first mark.")]
		public double StartValue
		{
			get { return startValue; }
			set { startValue = value; Invalidate(); }
		}

		public bool SnapToMark
		{
			get { return snapToMark; }
			set { snapToMark = value; }
		}

		public bool ShowIntervalTip
		{
			get { return showIntervalTip; }
			set { showIntervalTip = value; }
		}

		public bool ShowPositionTip
		{
			get { return showPositionTip; }
			set { showPositionTip = value; }
		}

		/// <summary>
		/// Highlights the mark under the mouse while on.
		/// </summary>
		public bool MouseTrackingOn
		{
			get { return mouseTrackingOn; }
			set
			{
				mouseTrackingOn = value;
				trackedMark = -1;
				Invalidate();
			}
		}

		/// <summary>
		/// The mark under x, counted from 0 at the first mark.
		/// </summary>
		private int MarkAt(int x)
		{
			// Floor keeps positions left of the first mark negative instead of rounding them
			// toward 0. Example: with width 8 and scroll -20, x 0 gives floor(20 / 8) = 2.
			return (int)Math.Floor((x - hScrollPosition) / characterWidth);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			int mark = MarkAt(e.X);
			if (mouseTrackingOn && mark != trackedMark)
			{
				trackedMark = mark;
				Invalidate();
			}
			// The tip shows the 1-based number of the mark, so with StartValue 0 the first mark
			// shows 1.
			if (showPositionTip)
				toolTip.SetToolTip(this, Convert.ToString(startValue + mark + 1));
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			// Clearing the tracked mark on leave removes the highlight once the mouse is off the
			// control.
			trackedMark = -1;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			Graphics g = pe.Graphics;
			using (Brush backBrush = new SolidBrush(BackColor))
			using (Brush foreBrush = new SolidBrush(ForeColor))
			using (Pen pen = new Pen(ForeColor))
			{
				g.FillRectangle(backBrush, ClientRectangle);
				// Marks before index 0 are never drawn. One mark past the right edge is included
				// so that a partly visible mark still appears.
				int first = Math.Max(0, MarkAt(0));
				int last = MarkAt(Width) + 1;
				for (int mark = first; mark <= last; mark++)
				{
					float x = hScrollPosition + mark * characterWidth;
					double number = startValue + mark + 1;
					if (mark == trackedMark)
						g.FillRectangle(SystemBrushes.Highlight, x, 0, characterWidth, Height);
					// Every tenth mark is long and numbered, every fifth is medium.
					int length = number % 10 == 0 ? Height / 2 : number % 5 == 0 ? Height / 3 : Height / 5;
					// Each tick sits on the right edge of its mark's cell. With Height 28 the
					// lengths are 14, 9 and 5 pixels, so number 10 (mark 9 with StartValue 0) gets
					// the long tick and a label drawn just right of it.
					g.DrawLine(pen, x + characterWidth - 1, Height - length, x + characterWidth - 1, Height);
					if (number % 10 == 0)
						g.DrawString(Convert.ToString(number), Font, foreBrush, x + characterWidth, 1);
				}
				// The border is drawn after the marks so it stays on top of them.
				ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDarkDark, ButtonBorderStyle.Solid);
			}
		}

		/// <summary>
		/// Width of "W" from its character-range region, as the record display measures it.
		/// </summary>
		private float MeasureCharacterWidth(Graphics g)
		{
			StringFormat format = new StringFormat();
			format.SetMeasurableCharacterRanges(new[] { new CharacterRange(0, 1) });
			Region[] regions = g.MeasureCharacterRanges("W", ScaleFont, new RectangleF(0, 0, 300, 300), format);
			format.Dispose();
			// The region's width leaves out the padding that MeasureString adds, so the spacing is
			// one character exactly.
			return regions[0].GetBounds(g).Width;
		}

		protected override void Dispose(bool disposing)
		{
			// The ruler creates the tooltip itself, so it also disposes it.
			if (disposing)
				toolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
