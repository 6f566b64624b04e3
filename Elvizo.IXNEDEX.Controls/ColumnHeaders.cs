/*
 * A custom-painted strip of column headers for a fixed-width data preview. DrawColumns turns each
 * column's character-based start and length into pixel rectangles, using the measured width of one
 * character, and stores them as PreviewColumnHeader objects. Paint and mouse handlers both read
 * that list. Changes to Columns, size or font rebuild the list. The horizontal scroll offset is
 * applied only at paint and hit-test time, so scrolling just repaints.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.Controls
{
	[ToolboxItem(true), ToolboxBitmap(typeof(PreviewColumnHeader), "ColumnHeader.bmp")]
	public class ColumnHeaders : System.Windows.Forms.Control
	{
		#region Declarations
		private System.Windows.Forms.Border3DStyle borderStyle=System.Windows.Forms.Border3DStyle.Flat;
		private System.Drawing.Color borderColor = SystemColors.ControlDarkDark;
		private Elvizo.IXNEDEX.Common.Applications.Dataflow.Preview.PreviewColumns columns;
		/// <summary>
		/// Holds PreviewColumnHeader objects in unscrolled layout coordinates; DrawColumns clears
		/// and refills it.
		/// </summary>
		private ArrayList headerRectangles = new ArrayList();
		/// <summary>
		/// This pixel offset is added by the translate in DrawControl and subtracted in
		/// OnMouseMove, keeping drawing and hit tests aligned.
		/// </summary>
		private float hScrollPosition=0;
		/// <summary>
		/// Pixel width of one character; zero means not yet measured.
		/// </summary>
		private int characterWidth;
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.Container components;
		#endregion
		
		#region Construction, Initialization and Destruction
		public ColumnHeaders()
		{
			InitializeComponent();
			
			// All painting is done in OnPaint into a buffer, and DrawControl fills the background
			// itself, so the separate erase pass is skipped to avoid flicker.
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			
			this.toolTip = new System.Windows.Forms.ToolTip();
			this.toolTip.AutoPopDelay = 5000;
			this.toolTip.InitialDelay = 500;
			this.toolTip.ReshowDelay = 500;
			this.toolTip.ShowAlways = false;
		}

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

		/// <summary>
		/// Computes layout only; the drawing is done in DrawControl. For example, with
		/// StartPosition 5, Length 3, character width 8 and Height 20, the border starts at x 32
		/// and is 25 wide and 20 high. A 13-pixel font gives the name rectangle a y of 3.
		/// </summary>
		private void DrawColumns()
		{
			this.headerRectangles.Clear();
			
			if (this.columns != null)
			{
				// A measurement is made lazily here, on a Graphics of its own, because no paint
				// Graphics is at hand.
				if (this.characterWidth == 0)
				{
					Graphics mg = this.CreateGraphics();
					this.characterWidth = MeasureCharacterRectangle(mg);
					mg.Dispose();
				}
				// The foreach casts every element to PreviewFixColumn, so any other element type
				// throws InvalidCastException.
				foreach (Common.Applications.Dataflow.Preview.PreviewFixColumn pcol in this.columns)
				{
					// draw the border of the ruler
					Point rectLoc = new Point((pcol.StartPosition-1)*characterWidth, 0);
					Size rectSize = new Size(pcol.Length*characterWidth+1, this.Height);
					Rectangle Boarder = new Rectangle(rectLoc, rectSize);

					// Only the label rectangle is moved down, so that text of the font's height
					// sits vertically centered.
					rectLoc.Y=(this.Height-this.Font.Height)/2;
					Rectangle Name = new Rectangle(rectLoc, rectSize);
					PreviewColumnHeader msh1 = new PreviewColumnHeader(Boarder, Name, pcol.Name); 
					this.headerRectangles.Add(msh1);
				}
			}
		}
		#endregion

		#region Properties
		[Description("A value from which the headers should be shown.  Default is zero."),
		Category("Data")]
		public float HScrollPosition 
		{
			get 
			{
				return this.hScrollPosition;
			}
			// Only a repaint is needed, because the offset is not baked into the stored
			// rectangles.
			set 
			{
				this.hScrollPosition=value;
				this.Invalidate();
			}
		}

		[Description("The color used to lines and numbers on the ruler")]
		public System.Drawing.Color BorderColor 
		{
			get 
			{
				return this.borderColor; 
			}
			set 
			{
				this.borderColor = value;
				this.Invalidate();
			}
		}
		#endregion
		
		#region events
		/// <summary>
		/// Every header under the pointer adds its text, joined with "/", so overlapping headers A
		/// and B give "A/B". With no hit, the tooltip is deactivated.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			string tipText="";
			base.OnMouseMove (e);
			foreach (object shapeObj in this.headerRectangles)
			{
				PreviewColumnHeader shape = shapeObj as PreviewColumnHeader;
				if (shape != null)
				{
					if (shape.Contains(new Point(e.X-(int)this.hScrollPosition,e.Y)))
					{
						if (tipText=="")
							tipText = shape.Text;
						else
							tipText +="/"+shape.Text;
					}
				}
			}
			if (tipText !="")
			{
				this.toolTip.SetToolTip(this, tipText);
				this.toolTip.Active = true;
			}
			else
				this.toolTip.Active = false;
		}
		/// <summary>
		/// Rectangle heights and label positions depend on Height, so the layout must be rebuilt.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			this.DrawColumns();
			this.Invalidate();
		}
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint (pe);
			DrawControl(pe.Graphics);
			// DrawControl leaves its scroll translation on the Graphics; resetting it makes the
			// border follow the client edges instead of the scroll offset.
			pe.Graphics.ResetTransform();
			DrawBorder(pe.Graphics);
		}
		/// <summary>
		/// Both the character width and the label offset depend on the font, so the width is
		/// remeasured before the layout is rebuilt.
		/// </summary>
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged (e);
			Graphics g = this.CreateGraphics();
			this.characterWidth = MeasureCharacterRectangle(g);
			g.Dispose();
			this.DrawColumns();
			this.Invalidate();
		}
		/// <summary>
		/// DefaultValue only tells the designer which value counts as default for serialization and
		/// reset; it does not assign the value.
		/// </summary>
		[DefaultValue(typeof(Color),"ControlDarkDark"),
		Description("The color used to display characters")]
		public override Color ForeColor 
		{
			get { return base.ForeColor; }
			set 
			{
				base.ForeColor = value;
				Invalidate();
			}
		}
		[DefaultValue(typeof(Color),"White"),
		Description("The color used to paint the background")]
		public override Color BackColor 
		{
			get { return base.BackColor; }
			set 
			{
				base.BackColor = value;
				Invalidate();
			}
		}
		[DefaultValue(typeof(Border3DStyle),"Flat"),
		Description("The border style use the Windows.Forms.Border3DStyle type"),
		Category("Appearance")]
		public Border3DStyle BorderStyle 
		{
			get 
			{
				return this.borderStyle;
			}
			set 
			{
				this.borderStyle=value;
				this.Invalidate();
			}
		}
		#endregion

		public Elvizo.IXNEDEX.Common.Applications.Dataflow.Preview.PreviewColumns Columns
		{
			get
			{
				return this.columns;
			}
			// The layout is rebuilt at once; null leaves the header list empty.
			set
			{
				this.columns=value;
				this.DrawColumns();
				this.Invalidate();
			}
		}
		#region Drawing methods

		/// <summary>
		/// Only the Flat style uses BorderColor; the other styles take their colors from the system
		/// 3D drawing.
		/// </summary>
		private void DrawBorder(System.Drawing.Graphics g)
		{
			if (this.borderStyle == Border3DStyle.Flat)
			{
				ControlPaint.DrawBorder  (g, this.ClientRectangle, this.borderColor,ButtonBorderStyle.Solid);
			}
			else 
			{
				ControlPaint.DrawBorder3D  (g, this.ClientRectangle, this.borderStyle );
			}
		}

		/// <summary>
		/// Everything drawn here, including the background fill, is shifted right by
		/// hScrollPosition. Labels are drawn on one line, trimmed with an ellipsis at a word
		/// boundary.
		/// </summary>
		private void DrawControl(System.Drawing.Graphics g)
		{
			g.TranslateTransform(this.hScrollPosition,0);
			Brush foreBrush = new SolidBrush(this.ForeColor);
			Brush backBrush = new SolidBrush(this.BackColor);
			g.FillRectangle(backBrush, this.ClientRectangle);
			Pen pen1= new Pen(this.borderColor);;
			// draw the border of the ruler
			foreach (object colObj in this.headerRectangles)
			{
				PreviewColumnHeader col = colObj as PreviewColumnHeader;
				if (col != null)
				{
					g.DrawRectangle(pen1, col.BoarderRectangle);
					StringFormat format = new StringFormat();
					format.Alignment=StringAlignment.Near;
					format.FormatFlags = StringFormatFlags.NoWrap;
					format.Trimming = StringTrimming.EllipsisWord;
					g.DrawString(col.Text, this.Font, foreBrush, col.NameRectangle,format);
					format.Dispose();
				}
			}
			pen1.Dispose();
			backBrush.Dispose();
			foreBrush.Dispose();
		}

		/// <summary>
		/// Returns the pixel width of "W", which is taken as the width of every character in column
		/// positions. Convert.ToInt32 rounds half to even, so 7.5 becomes 8 and 8.5 becomes 8. The
		/// 300 by 300 layout area only bounds the measurement.
		/// </summary>
		private int MeasureCharacterRectangle(System.Drawing.Graphics g)
		{
			string testStr = "W";
			CharacterRange[] ranges = {new CharacterRange(0, testStr.Length)};	
			StringFormat format = new StringFormat();
			format.SetMeasurableCharacterRanges(ranges);
			RectangleF layoutRect = new RectangleF(0, 0, 300, 300);
			Region[] regionArray = new Region[1];
			regionArray = g.MeasureCharacterRanges(testStr,Font, layoutRect, format);
			RectangleF rectF = regionArray[0].GetBounds(g);
			return Convert.ToInt32(rectF.Width);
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
	}
}
