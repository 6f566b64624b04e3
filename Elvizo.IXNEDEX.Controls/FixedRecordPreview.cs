using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Diagnostics.CodeAnalysis;
using log4net;

using Elvizo.IXNEDEX.Common.Applications.Dataflow;
using Elvizo.IXNEDEX.Common.Applications.Dataflow.Preview;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for RecordPreview.
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(FixedRecordPreview), "FixedRecordPreview.bmp")]
	public class FixedRecordPreview : PreviewControl
	{
        public delegate bool IsDefinedArea(int location);
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(FixedRecordPreview));
		
		#region Instance Variables

		private int linesFilled = 0;
		private int charactersFitted = 0;
		private RectangleF characterRectangle = new RectangleF();
		private Rectangle displayRectangle = new Rectangle(0, 0, 0, 0);

		private const int COLUMN_HEADER_HIGHT = 20;
		private const int RULER_HIGHT = 28;
		private string[] records = new string[0];

		private ScrollBar vScrollBar;
		private ScrollBar hScrollBar;
		private Square cornerSquare;
		private Ruler ruler;
		private ColumnHeaders columnHeaders;
		private Panel panel;
		private FixedRecordDisplay fixedRecordDisplay;
		private const int margin = 1;
        private bool readOnly = false;

		private int recordSize;
		#endregion

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// A simple preview for display and selection only columns of fixed with fields.
		/// </summary>
		/// <param name="maxRecordSize">The maximum record size for the file being previewed </param>
		public FixedRecordPreview(int maxRecordSize)
		{
			MaximumRecordSize = maxRecordSize;
			selectionForeColor = SystemColors.HighlightText;
			selectionBackColor = SystemColors.Highlight;

			// A monospace font is needed because column positions are calculated as character
			// index times one fixed character width.
			base.Font = new Font("Courier New",10);
			InitializeComponent();

			// Double buffering with all painting in WM_PAINT avoids flicker while scrolling.
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);

			Name = "RecordPreview";

			ruler = new Ruler();
			vScrollBar = new ScrollBar();
			hScrollBar = new ScrollBar();
			cornerSquare = new Square();
			columnHeaders = new ColumnHeaders();
			panel = new Panel();
			fixedRecordDisplay = new FixedRecordDisplay();

			panel.Border = true;
			panel.DockPadding.All = 2;
			panel.Name = "panel";
			panel.TabIndex = 0;

			columnHeaders.BackColor = SystemColors.Control;
			columnHeaders.BorderColor = SystemColors.ControlText;
			columnHeaders.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
			columnHeaders.Columns = null;
			columnHeaders.Font = this.Font;
			columnHeaders.HScrollPosition = 0f;
			columnHeaders.ForeColor = SystemColors.ControlText;
			columnHeaders.Name = "columnHeaders";
			columnHeaders.TabIndex = 0;
			columnHeaders.Text = "columnHeaders";
			columnHeaders.MouseEnter += new System.EventHandler(ControlsMouseEnter);
			columnHeaders.MouseLeave += new System.EventHandler(ControlsMouseLeave);

			ruler.ForeColor = SystemColors.ControlText;
			ruler.BackColor = SystemColors.Control;
			// These two lines override the system colours set just above with this control's own
			// colours.
			ruler.BackColor = BackColor;
			ruler.ForeColor = ForeColor;
			ruler.Name = "ruler";
			ruler.HScrollPosition = 0f;
			ruler.SnapToMark = true;
			ruler.ShowIntervalTip = true;
			ruler.ShowPositionTip = true;
			ruler.StartValue = 0d;
			ruler.TabIndex = 8;
			ruler.Text = "ruler";
			ruler.MouseEnter += new System.EventHandler(ControlsMouseEnter);
			ruler.MouseLeave += new System.EventHandler(ControlsMouseLeave);

			fixedRecordDisplay.Font = this.Font;
			fixedRecordDisplay.ForeColor = SystemColors.WindowText;
			fixedRecordDisplay.BackColor = SystemColors.Window;
			fixedRecordDisplay.BorderColor = borderColor;
			fixedRecordDisplay.HScrollPosition = 0f;
			fixedRecordDisplay.MaximumRecordSize = maxRecordSize;
			fixedRecordDisplay.Name = "FixedRecordEventArgs";
			fixedRecordDisplay.SelectionBackColor = SystemColors.Highlight;
			fixedRecordDisplay.SelectionForeColor = SystemColors.HighlightText;
			fixedRecordDisplay.TabIndex = 0;
			fixedRecordDisplay.Text = "FixedRecordEventArgs";
			fixedRecordDisplay.VScrollPosition = 0f;
			fixedRecordDisplay.Selected += new FixedRecordDisplay.SelectedEventHandler(fixedRecordDisplay_ColumnSelected);
			fixedRecordDisplay.HScrolled += new EventHandler(fixedRecordDisplay_HScrolled);
			fixedRecordDisplay.MouseEnter += new EventHandler(ControlsMouseEnter);
			fixedRecordDisplay.MouseLeave += new EventHandler(ControlsMouseLeave);
			
			vScrollBar.Location = new System.Drawing.Point(352, 0);
			vScrollBar.Name = "vScrollBar";
			vScrollBar.NonAutoSize = new System.Drawing.Size(16, 152);
			vScrollBar.ScrollBarInfo.Enabled = true;
			vScrollBar.ScrollBarInfo.LargeChange = 2;
			vScrollBar.ScrollBarInfo.Maximum = 1;
			vScrollBar.ScrollBarInfo.Minimum = 0;
			vScrollBar.ScrollBarInfo.Orientation = Orientation.Vertical;
			vScrollBar.Size = new System.Drawing.Size(16, 152);
			vScrollBar.TabIndex = 0;
			vScrollBar.SmallChange = 1;

			vScrollBar.Scroll += new ScrollEventHandler(vScrollBar_Scroll);
			vScrollBar.Visible = false;

			hScrollBar.Location = new System.Drawing.Point(384, 32);
			hScrollBar.Name = "hScrollBar";
			hScrollBar.NonAutoSize = new System.Drawing.Size(196, 16);
			hScrollBar.ScrollBarInfo.Enabled = true;
			hScrollBar.ScrollBarInfo.LargeChange = 2;
			hScrollBar.ScrollBarInfo.Maximum = 1;
			hScrollBar.ScrollBarInfo.Minimum = 0;
			hScrollBar.Size = new System.Drawing.Size(196, 16);
			hScrollBar.TabIndex = 1;

			hScrollBar.Scroll += new ScrollEventHandler(hScrollBar_Scroll);
			hScrollBar.Visible = false;

			cornerSquare.Width = vScrollBar.Width;
			cornerSquare.Height = hScrollBar.Height;

			panel.Controls.Add(ruler);
			panel.Controls.Add(columnHeaders);

			Controls.Add(this.hScrollBar);
			Controls.Add(this.vScrollBar);
			Controls.Add(this.cornerSquare);
			Controls.Add(this.fixedRecordDisplay);
			Controls.Add(this.panel);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Determines if edit controls should be enabled or disabled
		/// </summary>
		public override bool ReadOnly
		{
			set
			{
				readOnly = value;
				fixedRecordDisplay.ReadOnly = value;
			}
			get
			{
				return readOnly;
			}
		}

		/// <summary>
		/// The Preview data to use for this preview.
		/// </summary>
		public override PreviewData PreviewData
		{
			set
			{
				previewData = value;
				if(previewData != null)
				{
					LoadPreviewData();
				}
			}
			get
			{
				return this.previewData;
			}
		}

		/// <summary>
		/// Maximum Record size. If not specified, defaults to the 1st record size in the records collection.
		/// </summary>
		[Description("Maximum Record size. If not specified, defaults to the 1st record size in the records collection.")]
		public int MaximumRecordSize
		{
			get { return recordSize; }
			set
			{
				recordSize = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The font used to display records. Use only Monospace fonts.
		/// </summary>
		[DefaultValue(typeof(Font), "Courier New"), Description("The font used to display records. Use only Monospace fonts.")]
		public override Font Font
		{
			set
			{
				base.Font = value;
				ruler.ScaleFont = value;
				columnHeaders.Font = value;
				fixedRecordDisplay.Font = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Array of record strings.
		/// </summary>
		[Description("Array of record strings.")]
		public string[] Records
		{
			get
			{
				return records;
			}
			set
			{
				records = value;
				// With no records, recordSize is reset to zero. A size set earlier is not kept.
				if(records.Length != 0)
				{
					// A maximum record size of zero means none was given, so the first record's
					// length is used instead.
					if(recordSize == 0)
					{
						recordSize = (records[0]).Length;
					}
					fixedRecordDisplay.Records = value;
				}
				else
				{
					recordSize = 0;
					fixedRecordDisplay.Records = value;
				}

				// Scroll positions return to the start so a shorter new record set is never shown
				// past its end.
				vScrollBar.Value = 0;
				hScrollBar.Value = 0;
				SetPreviewControls();
				Invalidate();
			}
		}

		/// <summary>
		/// The color used to display characters
		/// </summary>
		[DefaultValue(typeof(Color), "ControlDarkDark"),
		Description("The color used to display characters")]
		public override System.Drawing.Color ForeColor
		{
			set
			{
				base.ForeColor =value;
				ruler.ForeColor = value;
				columnHeaders.ForeColor = value;
				fixedRecordDisplay.ForeColor = value;
				Invalidate();
			}
			get{return base.ForeColor;}
		}

		/// <summary>
		/// The color used to paint the background
		/// </summary>
		[DefaultValue(typeof(Color), "White"),
		Description("The color used to paint the background")]
		public override System.Drawing.Color BackColor
		{
			set {base.BackColor = value; Invalidate();}
			get {return base.BackColor;}
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Passes mouse wheel scrolling on to the base control.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
		}

		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Recalculates the size of the squares.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged (e);
			MeasureCharacterRectangle();
			Invalidate();
		}

		/// <summary>
		/// Sets the preview controls depending on the new size of the control.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			SetPreviewControls();
			Invalidate();
		}

		/// <summary>
		/// Refreshes the control and all its subcontols.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh ();
			Invalidate();
		}

		/// <summary>
		/// Draws the ruler marks in the scale requested.
		/// </summary>
		/// <param name="e"></param>
		[Description("Draws the ruler marks in the scale requested.")]
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			DrawControl(e.Graphics);
		}

		/// <summary>
		/// Sets up event handling for the preview data to interact with
		/// RecordPreview.
		/// </summary>
		protected void LoadPreviewData()
		{
			// Subscribing here is not undone when PreviewData is replaced. Each time data is
			// loaded, one more handler pair is attached to that data object.
			previewData.ColumnsChanged += new EventHandler(previewData_ColumnsChanged);
			previewData.RecordsChanged += new EventHandler(previewData_RecordsChanged);

			string[] recordsArray = new string[previewData.PreviewRecords.Count];
			int counter = 0;
			foreach(Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile.PreviewRecord previewRecord in previewData.PreviewRecords)
			{
				// Only the first field of each preview record is shown, because a fixed-width
				// record is one whole line.
				recordsArray[counter] = previewRecord.Record[0];
				counter++;
			}

			// The Records setter must run before the display gets its records. It sets recordSize
			// and the scroll bars that the layout relies on.
			Records = recordsArray;
			ScrollControls(0);
			fixedRecordDisplay.Records = Records;
            // The display asks through this delegate whether a character position already belongs
            // to a defined column.
            fixedRecordDisplay.IsDefinedAreaDelegate = new IsDefinedArea(IsItInDefinedArea);
			columnHeaders.Columns = previewData.PreviewColumns;
			LoadColumnBorders();
		}

        private bool IsItInDefinedArea(int location)
        {
            //check if it fits into any column and belongs to a column
            //if it does will return true, else will return false;
            bool retVal = false;
            // The location is zero-based, while column StartPosition is one-based. Adding one lets
            // both be compared on the same scale.
            location+=1;
            foreach (PreviewFixColumn previewColumn in PreviewData.PreviewColumns)
            {
                // The range is inclusive. A column starting at 5 with length 3 covers positions 5,
                // 6 and 7.
                if (location >= previewColumn.StartPosition && location <= previewColumn.StartPosition + previewColumn.Length - 1 )
                {
                    retVal = true;
                    break;
                }
            }
            return retVal;
        }

		private void LoadColumnBorders()
		{
			//If it were a monospace font we could just use a character size mutiple, but in order
			//to use any font, we need to figure out the size of the actual characters instead of
			//just using what the Font object tells us.

			ArrayList columnXs = new ArrayList();
			for( int counter = 0; counter < previewData.PreviewColumns.Count; counter ++)
			{
				PreviewFixColumn fixColumn = previewData.PreviewColumns[counter] as PreviewFixColumn;
				// Columns that are not fixed columns get no border lines.
				if (fixColumn != null)
				{
					// Each fixed column gives two x positions, its left and right borders, in
					// pixels from the first character. For example, start 3, length 4 at 8 px
					// gives 16 and 48.
					columnXs.Add((fixColumn.StartPosition - 1) * (int)(characterRectangle.Width));
					columnXs.Add((fixColumn.StartPosition + fixColumn.Length - 1)* (int)(characterRectangle.Width));
				}
			}
			fixedRecordDisplay.LineXs = columnXs;
		}

		/// <summary>
		/// Determines the recordSize of each character in the current font.
		/// </summary>
		private void MeasureCharacterRectangle()
		{
			// A single wide glyph is measured so the cell size fits every character of a monospace
			// font.
			String s = "W";
			CharacterRange[] characterRangeArray = new CharacterRange[1];
			characterRangeArray[0] = new CharacterRange(0, s.Length);

			StringFormat format = new StringFormat();
			format.SetMeasurableCharacterRanges(characterRangeArray);

			RectangleF rectTemp = new RectangleF(0.0f, 0.0f, 300.0f, 300.0f);
			Region[] region = new Region[1];

			// A Graphics object is created from this control so the measurement uses the font and
			// device actually used for display. It is disposed after use.
			Graphics g = this.CreateGraphics();

			region = g.MeasureCharacterRanges(s, Font, rectTemp, format);
			characterRectangle = region[0].GetBounds(g);
		
			g.Dispose();
		}

		/// <summary>
		/// Sets the proper visibility an location for the controls.
		/// </summary>
		private void SetPreviewControls()
		{
			vScrollBar.Visible = false;
			hScrollBar.Visible = false;
			cornerSquare.Visible = false;

			// The horizontal bar is needed only when the full record width in pixels is wider than
			// the control. For example, 80 characters at 8 pixels each is 640 pixels.
			if(recordSize * characterRectangle.Width > Width) hScrollBar.Visible = true;
			// The vertical bar is needed when the records are taller than the space left under the
			// header and ruler, minus the horizontal bar's height when that bar is shown. The
			// horizontal test must run first because this line reads its result.
			if(records.Length * characterRectangle.Height > (recordSize * (characterRectangle.Width) > Width ? Height - COLUMN_HEADER_HIGHT - RULER_HIGHT - (hScrollBar.Visible ? hScrollBar.Height : 0): Height - COLUMN_HEADER_HIGHT - RULER_HIGHT)) vScrollBar.Visible = true;
			if(vScrollBar.Visible && hScrollBar.Visible) cornerSquare.Visible = true;
			int height = (Height - columnHeaders.Height - ruler.Height - (hScrollBar.Visible  ? hScrollBar.Height : 0));
			int width = Width-vScrollBar.Width;
			fixedRecordDisplay.Size = new Size(width-2, height-2);
			hScrollBar.Location = new Point(1,Height-hScrollBar.Height-1);
			hScrollBar.Width = Width - 1 - (cornerSquare.Visible ? cornerSquare.Height : 0);

			vScrollBar.Location = new Point(Width-vScrollBar.Width-1, 1);
			vScrollBar.Height = Height - (cornerSquare.Visible ? cornerSquare.Width : 0);

			cornerSquare.Location = new Point(Width-cornerSquare.Width-1, Height - cornerSquare.Height-1);

			// Scroll steps are only recalculated for records longer than one character. Otherwise
			// the earlier values are kept.
			if(recordSize > 1)
			{
				linesFilled = Convert.ToInt32(System.Math.Floor((double)(Height - (hScrollBar.Visible ? hScrollBar.Height : 0) - ruler.Height - columnHeaders.Height) / (this.characterRectangle.Height)));
				charactersFitted = Convert.ToInt32(System.Math.Floor((double)(Width - (vScrollBar.Visible ? vScrollBar.Width : 0)) / this.characterRectangle.Width));

				hScrollBar.SmallChange = (int)this.characterRectangle.Width;
				hScrollBar.LargeChange = (int)this.characterRectangle.Width * 10;
				// The maximum is the record width in pixels minus the visible display width, plus
				// ten characters of slack. For example, 100 chars * 8 px - 600 + 80 gives 280.
				hScrollBar.Maximum = recordSize * (int)this.characterRectangle.Width - this.fixedRecordDisplay.Width + (int)this.characterRectangle.Width * 10;
				vScrollBar.SmallChange = (int)characterRectangle.Height;
				// A zero line count would make LargeChange zero, so the old value is kept in that
				// case.
				if(linesFilled > 0) vScrollBar.LargeChange = (int)this.characterRectangle.Height * linesFilled;
				vScrollBar.Maximum = records.Length * (int)characterRectangle.Height;
			}

			columnHeaders.Location = new Point(1,0);
			columnHeaders.Size = new Size((int)(recordSize * characterRectangle.Width)-2, COLUMN_HEADER_HIGHT);

			ruler.Location = new Point(1, COLUMN_HEADER_HIGHT);
			ruler.Size = new Size((int)(recordSize * characterRectangle.Width)-2, RULER_HIGHT);


			panel.Location = new Point(0, 0);
			panel.Size = new Size(this.Width-1, COLUMN_HEADER_HIGHT+RULER_HIGHT);
			fixedRecordDisplay.Location = new Point(1, COLUMN_HEADER_HIGHT+RULER_HIGHT);

			// Set event values if there is no scrollbar
			if(!hScrollBar.Visible)
			{
				hScrollBar.Minimum = 0;
				hScrollBar.Value = 0;
			}

			if(!vScrollBar.Visible)
			{
				vScrollBar.Minimum = 0;
				vScrollBar.Value = 0;
			}

			
		}

		/// <summary>
		/// Handles the drawing of the borders around the fixed record control.
		/// </summary>
		private void DrawControl(Graphics g)
		{
			// The character rectangle's origin is moved to the top-left of the record area, below
			// the header and ruler.
			characterRectangle.X = margin;
			characterRectangle.Y = ruler.Height+columnHeaders.Height+1;
			DrawBorder(g);
		}

		/// <summary>
		/// Draws the border for the display
		/// </summary>
		private void DrawBorder(Graphics g)
		{
			if(this.borderStyle == Border3DStyle.Flat)
			{
				ControlPaint.DrawBorder(g, this.ClientRectangle, this.borderColor, ButtonBorderStyle.Solid);
			}
			else
			{
				ControlPaint.DrawBorder3D(g, this.ClientRectangle, this.borderStyle);
			}
		}

		/// <summary>
		/// Scrolls the header control to the appropriate position.
		/// </summary>
		/// <param name="hScrollPosition"></param>
		private void ScrollControls(float hScrollPosition)
		{
			columnHeaders.HScrollPosition = hScrollPosition;
			ruler.HScrollPosition = hScrollPosition;
			fixedRecordDisplay.HScrollPosition = hScrollPosition;
		}
        #endregion

        #region Event Handlers

        /// <summary>
		/// Handles all items involved with selecting the fixed field.
		/// </summary>
		private void fixedRecordDisplay_ColumnSelected(object sender, FixedRecordEventArgs e)
		{
			// The event is passed on with an unnamed fixed column carrying the selected start and
			// length.
			OnColumnSelected(new RecordPreviewEventArg(new PreviewFixColumn("", e.ColumnData.StartPosition, e.ColumnData.Length), e.SelectionState));
		}

		/// <summary>
		/// Gets fired when the horizontal panel has been scrolled to a new position.
		/// </summary>
		private void fixedRecordDisplay_HScrolled(object sender, EventArgs e)
		{
			// The display's offset is negative, so its absolute value is clamped to the bar's
			// Maximum before it is assigned. A larger value would be out of range for the bar.
			if( Math.Abs((int)fixedRecordDisplay.HScrollPosition) > hScrollBar.Maximum)
			{
				hScrollBar.Value = hScrollBar.Maximum;
			}
			else
			{
				hScrollBar.Value = (int)Math.Abs(fixedRecordDisplay.HScrollPosition);
			}
			
			ScrollControls(fixedRecordDisplay.HScrollPosition);
		}

		/// <summary>
		/// Gets fired when the columns collection has changed and needs to be 
		/// displayed accordingly.
		/// </summary>
		private void previewData_ColumnsChanged(object sender, EventArgs e)
		{
			columnHeaders.Columns = previewData.PreviewColumns;
			LoadColumnBorders();
		}

		/// <summary>
		/// Gets fired when the records collection has changed and needs to be
		/// displayed accordingly.
		/// </summary>
		private void previewData_RecordsChanged(object sender, EventArgs e)
		{
			string[] recordsArray = new string[previewData.PreviewRecords.Count];
			int counter = 0;
			foreach(Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile.PreviewRecord previewRecord in previewData.PreviewRecords)
			{
				recordsArray[counter] = previewRecord.Record[0];
				counter++;
			}

			Records = recordsArray;
			Invalidate();
		}

		/// <summary>
		/// Handles a user vertical scrolling from the vertical scroll bar.
		/// </summary>
		private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			// Child controls scroll by a negative offset, so the scroll value is negated.
			fixedRecordDisplay.VScrollPosition = e.NewValue * -1;
		}
        #endregion

        #region Public Methods

        /// <summary>
		/// Handles a user horizontally scrolling from the horizontal scrol bar.
		/// </summary>
		private void hScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			int characterRectSize = System.Convert.ToInt32(characterRectangle.Width);
			// Integer division drops the remainder, so the offset snaps to a whole character and
			// text never shows half a glyph. For example, 37 with 8-pixel characters gives -32.
			// The sign is flipped because child controls take negative offsets.
			float tempPosition = ((e.NewValue / characterRectSize) * characterRectSize) * -1;
			ScrollControls(tempPosition);
		}
				
		/// <summary>
		/// Turns on the mouse highlight tracking for the ruler tick marks
		/// </summary>
		private void ControlsMouseEnter(object sender, EventArgs e)
		{
			// Ruler tracking is only turned on when the preview can be edited.
			if(!readOnly) ruler.MouseTrackingOn = true;
		}

		/// <summary>
		/// Turns off the mouse highlight tracking for the ruler tick marks
		/// </summary>
		private void ControlsMouseLeave(object sender, EventArgs e)
		{
			ruler.MouseTrackingOn = false;
		}
        #endregion 

        /// <summary>
        /// Selects column in Fixed control.  Should be called when a column is selected in the column grid rather than
        /// in FixedControl.
        /// </summary>
		public override void SelectColumn(PreviewColumn column)
		{
			// Only fixed columns can be selected here. Other column types are ignored.
			PreviewFixColumn pfc = column as PreviewFixColumn;

			if (pfc != null)
			{
				fixedRecordDisplay.SelectColumn(new SelectionColumn(pfc.StartPosition, pfc.Length));
			}
		}

	}
}
