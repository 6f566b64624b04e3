using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for FixedRecordDisplay.
	/// </summary>
	public class FixedRecordDisplay : System.Windows.Forms.Control
	{

        public event SelectedEventHandler Selected;
        public event System.EventHandler HScrolled;
        public delegate void SelectedEventHandler(object sender, FixedRecordEventArgs e);

        //contains the location of all column lines to be drawn
        private ArrayList lineXs = new ArrayList();

        // Determines if a record location can be used when making a selection
        // if no definition exists then true is returned
        private FixedRecordPreview.IsDefinedArea isDefinedArea;

        private StringFormat stringFormat = new StringFormat();

        // When the user clicks and drags the mouse in the area below the ruler marks,
        // a highlighted rectangle appears on the record preview. This field keeps track
        // of that rectangle.
        private RectangleF highlightRectangle = new RectangleF(0, 0, 0, 0);

        private RectangleF characterRectangle;
        private string[] records = new string[0];
        private Border3DStyle borderStyle = Border3DStyle.Flat;

        private float initialHighlightRectX;
		private float initialHighlightRectR;		
		private bool mouseIsDown;
        private Color borderColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlDarkDark);
        private Color selectionForeColor = SystemColors.HighlightText;
        private Color selectionBackColor = SystemColors.Highlight;		
		private int initialMouseDownX;
        private int lastMouseDownX;
        private string viewCorner;
        //used to set the mouse to a resize cursor
        private System.Windows.Forms.Cursor sizeLeftCur;
        private System.Windows.Forms.Cursor sizeRightCur;
        private System.Windows.Forms.Cursor moveCur;

        private float minimumHScrollPosition;
        private SelectionState selectionState;

        public enum SelectionState
        {
            /// <summary>
            /// Mouse is down over the current selection
            /// </summary>
            SelectionMoving,
            /// <summary>
            /// Mouse is down over the current selection,
            /// preparing to resize it off the right.
            /// </summary>
            SelectionSizingRight,
            /// <summary>
            /// Mouse is down over the current selection,
            /// preparing to resize it off the left.
            /// </summary>
            SelectionSizingLeft,

            // The user is ready to define a new column to key on. the mouse has not been clicked
            // yet.
            Selecting
        };
        private const int margin = 1;

        public FixedRecordDisplay()
		{
			selectionForeColor = System.Drawing.SystemColors.HighlightText;
			selectionBackColor = System.Drawing.SystemColors.Highlight;
            Font = new Font("Courier New", 10f);
            InitializeComponent();
            // The cursors are loaded from resources embedded next to this type, and the
            // constructor fails if a resource is missing.
            sizeLeftCur  = new Cursor(this.GetType(), "H_NE.CUR");
            sizeRightCur = new Cursor(this.GetType(), "H_NW.CUR");
            moveCur = new Cursor(this.GetType(), "H_MOVE.CUR");
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            Name = "RecordPreview";
			stringFormat.Alignment = StringAlignment.Center;
			stringFormat.LineAlignment = StringAlignment.Center;
		}

        /// <summary>
        /// Set the IsDefinedArea delegate to the parent "RecordDefintion" window implementation of the
        /// IsDefinedArea interface.
        /// </summary>
        public FixedRecordPreview.IsDefinedArea IsDefinedAreaDelegate
        {
            set
            {
                this.isDefinedArea = value;
            }
        }

        /// <summary>
        /// Locations of column lines on the main record definition screen.
        /// </summary>
        public ArrayList LineXs
        {
            set
            {
                this.lineXs = value;
            }
        }
        private System.ComponentModel.Container components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Determines if the user can manipulate the stored selection. If false, the control
        /// only displays the selection
        /// </summary>
        public bool ReadOnly
        {
            set { readOnly = value; }
            get { return readOnly; }
        }
        private bool readOnly = false;


        [
        Description("Maximum Record size. If not specified, defaults to the 1st record size in the records collection.")
        ]
		public int MaximumRecordSize
		{
			set 
			{
                this.recordSize = value; 
                MeasureDisplayArea();
                this.Invalidate();
			}
			get
			{ 
				return this.recordSize; 
			}
		}
        private int recordSize;

        /// <summary>
        /// Horizontal scroll offset of the record display.
        /// </summary>
        public float HScrollPosition
        {
            set
            {
                hScrollPosition = value;
                Invalidate();
            }
            get
            {
                return hScrollPosition;
            }
        }

        public float VScrollPosition
        {
            set
            {
                vScrollPosition = value;
                Invalidate();
            }
            get
            {
                return vScrollPosition;
            }
        }

        private float hScrollPosition;
        private float vScrollPosition;

        [
        DefaultValue(typeof(Font), "Courier New"),
        Description("The font used to display records. Use only Monospace fonts.")
        ]
        public override Font Font
        {
            set
            {
                base.Font = value;
                Invalidate();
            }
        }

        [
        Description("Array of record strings.")
        ]
        public string[] Records
        {
            get
            {
                return this.records;
            }
            set
            {
                this.records = value;
                if (this.records.Length != 0)
                {
                    // A null first record gives a record size of 0, which blocks any selection
                    // from growing to the right.
                    this.recordSize = (records[0] == null) ? 0 : this.records[0].Length;
                }
                else
                {
                    this.recordSize = 0;
                }
                // Loading new records resets scrolling and notifies listeners, so that linked
                // scroll bars resync.
                this.hScrollPosition = 0;
                this.vScrollPosition = 0;
                this.OnHScrolled(new EventArgs());
                MeasureDisplayArea();
                this.Invalidate();
            }
        }

        [
        Description("The color used to lines and numbers on the ruler")
        ]
        public Color BorderColor
        {
            set
            {
                borderColor = value;
                Invalidate();
            }
            get
            {
                return borderColor;
            }
		}

		[
		DefaultValue(typeof(System.Drawing.Color), "White"),
		Description("The Forecolor used to display selection"),
		Category("Appearance")
		]
		public System.Drawing.Color SelectionForeColor
		{
			set 
			{
				this.selectionForeColor = value; 
			}
			get
			{ 
				return this.selectionForeColor; 
			}
		}

		[
		DefaultValue(typeof(System.Drawing.Color), "Blue"),
		Description("The Back Color used to display selection"),
		Category("Appearance")
		]
		public System.Drawing.Color SelectionBackColor
		{
			set 
			{
				this.selectionBackColor = value; 
			}
			get
			{ 
				return this.selectionBackColor; 
			}
		}

        [
        DefaultValue(typeof(System.Drawing.Color), "ControlDarkDark"),
        Description("The color used to display characters")
        ]
        public override System.Drawing.Color ForeColor
        {
            set
            {
                base.ForeColor = value;
                Invalidate();
            }
            get
            {
                return base.ForeColor;
            }
        }

        [
        DefaultValue(typeof(System.Drawing.Color), "White"),
        Description("The color used to paint the background")
        ]
        public override System.Drawing.Color BackColor
        {
            set
            {
                base.BackColor = value;
                Invalidate();
            }
            get
            {
                return base.BackColor;
            }
		}

		[
		DefaultValue(typeof(System.Windows.Forms.Border3DStyle), "Flat"),
		Description("The border style use the Windows.Forms.Border3DStyle type"),
		Category("Appearance")
		]
		public System.Windows.Forms.Border3DStyle BorderStyle
		{
			set 
			{
				this.borderStyle = value; 
				Invalidate();
			}
			get
			{ 
				return this.borderStyle; 
			}
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // The cursors and the StringFormat are created in the constructor, so they are
            // released on every dispose path and not only when disposing is true.
            this.sizeLeftCur.Dispose();
            this.sizeRightCur.Dispose();
            this.moveCur.Dispose();
            this.stringFormat.Dispose();
            base.Dispose( disposing );               
        }



        /// <summary>
        /// Handle user click on the record display. There are four potential
        /// outcomes from this event:
        /// 1. The user right clicks the mouse to define the FIRST selection column.
        /// 2. The user left clicks the mouse over the existing selection and
        /// leaves it as-is.
        /// 3. The user left clicks over an existing selection and drags it
        /// to the left or right, resizing it in the process.
        /// 4. The user left clicks over an existing selection and drags it to
        /// a new position on the record.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown( MouseEventArgs e )
        {
            base.OnMouseDown( e );

            if (readOnly)
                return;

            //get the mouse x position in the panel
            int mouseXinPanel = e.X - (int)this.hScrollPosition;

            if (e.Button == MouseButtons.Right)
            {
                // A right click starts a fresh selection state, with X set to -1 and a width of 0.
                // The next left press then begins a new selection from scratch.
                selectionState = SelectionState.Selecting;
                this.highlightRectangle.Height = this.records.Length * this.characterRectangle.Height;
                this.highlightRectangle.Width = 0;
                this.highlightRectangle.Y = margin;
                this.highlightRectangle.X = -1f;
                return;
            }

            mouseIsDown = true;
            initialMouseDownX = mouseXinPanel;
            lastMouseDownX = mouseXinPanel;
            // Captures the right edge before any state change so that a resize from the left can
            // keep it fixed.
            initialHighlightRectR = highlightRectangle.Right;

            //set the mouse cursor appropriately
            if (highlightRectangle.Width > 0)
                SetCursor(new Point(mouseXinPanel, e.Y));

            // If the mouse is over the left edge of the highlight rectangle,
            // set the selecton state to SelectionSizingLeft.
            if (mouseXinPanel >= highlightRectangle.X && mouseXinPanel < highlightRectangle.X + characterRectangle.Width / 3 && highlightRectangle.Width > 0)
                selectionState = SelectionState.SelectionSizingLeft;
            // If the mouse is over the right edge of the highlight rectangle,
            // set the selecton state to SelectionSizingRight.
            else if (mouseXinPanel <= highlightRectangle.Right && mouseXinPanel > highlightRectangle.Right - characterRectangle.Width / 3 )
                selectionState = SelectionState.SelectionSizingRight;
            // If the mouse is inside the current selection, set the selecton state
            // to MovingSelection
            else if (highlightRectangle.Contains(mouseXinPanel, e.Y))
            {
                selectionState = SelectionState.SelectionMoving;
                this.initialHighlightRectX = highlightRectangle.X;
            }
            // If the above conditions are not met, the user wants to define a selection in an area
            // outside the current selection, or the user has not defined a selection at all.
            else
            {
                selectionState = SelectionState.Selecting;
                this.highlightRectangle.Height = this.records.Length * this.characterRectangle.Height;
                this.highlightRectangle.Width = 0;
                this.highlightRectangle.Y = margin;
                this.highlightRectangle.X = mouseXinPanel;
                // Anchors the drag origin to the left edge of the character cell under the mouse,
                // plus the margin. For example, with 8-pixel cells a press at x=21 gives
                // floor(21/8)*8+1 = 17. DefineSelection compares later mouse positions against
                // this value to decide which way the selection grows.
                this.initialHighlightRectX = (float)(Math.Floor( (double)( mouseXinPanel / this.characterRectangle.Width ) ) * this.characterRectangle.Width) + margin;
            }
        }

        /// <summary>
        /// Handle mouse movement. There are four potential
        /// outcomes from this event:
        /// 1. The user changes the size of the new column
        /// 2. The user moves the existing column to a new position
        /// 3. The user resizes the existing column.
        /// 4. The user moves the mouse by itself.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove( MouseEventArgs e )
        {
            base.OnMouseMove( e );

            if (readOnly)
                return;

            //get the mouse x position in the panel
            int mouseXinPanel = e.X - (int)this.hScrollPosition;

            if( mouseIsDown & e.Button == MouseButtons.Left )
            {
                //handle either an existing selection or a new one 
                //being made depending on the selection state
                switch (selectionState)
                {
                    case SelectionState.SelectionMoving:
                        MoveSelection(mouseXinPanel);
                        break;

                    case SelectionState.SelectionSizingRight:
                        SizeSelectionToRight(mouseXinPanel);
                        break;

                    case SelectionState.SelectionSizingLeft:
                        SizeSelectionToLeft( mouseXinPanel );
                        break;

                    case SelectionState.Selecting:
                        DefineSelection(mouseXinPanel);
                        break;
                }

                // Round the rectangles edges so they always align with the character grid.
                if (highlightRectangle.Width > 0)
                {
                    // Snaps the width up to a whole number of cells and the X down to a cell
                    // boundary, then reapplies the margin. This keeps the rectangle aligned with
                    // the per-character cells that DrawString paints.
                    highlightRectangle.Width = (float)(Math.Ceiling((double)(highlightRectangle.Width / characterRectangle.Width)) * characterRectangle.Width) - margin;
                    highlightRectangle.X = (float)(Math.Floor((double)(highlightRectangle.X / characterRectangle.Width)) * characterRectangle.Width) + margin;

                    // Determine if the view must scroll off the left or the right
                    // to accomodate the selection.
                    SetHPosition();
                }

            }
            else
            {
                if (highlightRectangle.Width > 0)
                    SetCursor(new Point(mouseXinPanel, e.Y)); // set a resize cursor
            }
        }

        /// <summary>
        /// Handle mouse button being released. There are four potential
        /// outcomes from this event:
        /// 1. The user changed the size of the new column
        /// 2. The user moved the existing column to a new position
        /// 3. The user resized the existing column.
        /// 4. The user moved the mouse by itself.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp( System.Windows.Forms.MouseEventArgs e )
        {
            base.OnMouseUp( e );
             
            if (readOnly)
                return;

            mouseIsDown = false;

            //if the mouse was not dragged over any characters
            //then reset the highlight bar
            if (highlightRectangle.Width == 0)
            {
                this.highlightRectangle.Height = 0;
                this.highlightRectangle.Width = 0;
                this.highlightRectangle.Y = 0;
                this.highlightRectangle.X = -1f;
                Invalidate();
            }
            else
            {
                //otherwise, call the selected event to notify 
                //the parent control of new journalling selection
                OnSelected(new FixedRecordEventArgs(CalculateColumnSelection(), selectionState.ToString()));
            }
		}

        /// <summary>
        /// When the control's font is changed, the character rectangle 
        /// is changed. This method handles the recalculation and appearance
        /// of the control.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFontChanged( EventArgs e )
        {
            base.OnFontChanged (e);
			this.MeasureCharacterRectangle();
			this.Invalidate();
        }

        protected override void OnResize( EventArgs e )
        {
            base.OnResize( e );
            MeasureDisplayArea();
            this.Invalidate();
        }

        /// <summary>
        /// Repaint the control.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Paint the control, calling child methods to handle
        /// drawing the record lines and the column lines.
        /// </summary>
        /// <param name="e"></param>
        [
        Description("Draws the ruler marks in the scale requested.")
        ]
        protected override void OnPaint( PaintEventArgs e )
        {
            base.OnPaint( e );
            this.DrawControl( e.Graphics );
            if (lineXs.Count > 0)
                this.DrawColumnLines( e.Graphics );
        }

        /// <summary>
        /// When resizing a column or dragging one across the control,
        /// it can go off the right or left edge of the control.
        /// This method handles the details of scrolling the control so the
        /// user can see the whole selection.
        /// </summary>
        private void SetHPosition()
        {
			// For the right
			if (this.viewCorner == "right")
			{
				// Keeps the right edge of the selection at least two character widths inside the
				// right side of the control.
				if (this.highlightRectangle.Right + this.hScrollPosition > this.Width - this.characterRectangle.Width * 2)
				{
					this.hScrollPosition = (this.highlightRectangle.Right - this.Width + (this.characterRectangle.Width * 2)) * -1;
				}
				if (this.highlightRectangle.Right + this.hScrollPosition < this.characterRectangle.Width * 2)
				{
					this.hScrollPosition -= (this.characterRectangle.Width * 2f) * -1f;
				}
			}
            // For the left
            else
            {
				// Each call steps the view two characters toward the start while the left edge of
				// the selection is within two characters of the left side.
				if (this.highlightRectangle.X + this.hScrollPosition < this.characterRectangle.Width * 2)
				{
					this.hScrollPosition -= (this.characterRectangle.Width * 2f) * -1f;
				}
				
				if (this.highlightRectangle.X + this.hScrollPosition > this.Width) 
				{
					this.hScrollPosition = (this.highlightRectangle.X - this.Width + (this.characterRectangle.Width * 2f)) * -1f;
				}
			}

			// minimumHScrollPosition holds the negative pixel width of the whole record. It is the
			// lowest allowed scroll offset, and 0 is the highest, so the record edge never scrolls
			// past the view.
			if (this.hScrollPosition < this.minimumHScrollPosition)
            {
				this.hScrollPosition = this.minimumHScrollPosition;
			}
            if (this.hScrollPosition > 0)
            {
                this.hScrollPosition = 0;
            }
            OnHScrolled(new EventArgs());
			Invalidate();
		}

        /// <summary>
        /// Set the mouse to a resize cursor when its over the edge or
        /// a move cursor when its over the middle of the highlight rectangle
        /// </summary>
        /// <param name="mousePosition"></param>
        private void SetCursor(Point mousePosition)
        {
            // An X of exactly 0 is treated as having no selection, and the default cursor is
            // shown.
            if (this.highlightRectangle.X == 0f)
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                return;
            }
            else if (mousePosition.X >= this.highlightRectangle.X && mousePosition.X < this.highlightRectangle.X + this.characterRectangle.Width / 3)
                Cursor.Current = this.sizeLeftCur;
            else if (mousePosition.X <= this.highlightRectangle.Right && mousePosition.X > this.highlightRectangle.Right - this.characterRectangle.Width / 3 )
                Cursor.Current = this.sizeRightCur;
            else if (highlightRectangle.Contains(mousePosition.X, mousePosition.Y))
                Cursor.Current = this.moveCur;
            else
                Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Resize the currently highlighted area from the right
        /// </summary>
        /// <param name="mouseX"></param>
        private void SizeSelectionToRight(int mouseX)
        {
            if (this.highlightRectangle.X + (mouseX - this.highlightRectangle.X) > recordSize * characterRectangle.Width)
            {
				return;
            }

            highlightRectangle.Width = mouseX - this.highlightRectangle.X;
            // If the mouse is dragged left of the start, the width becomes one character instead
            // of going negative.
            if (highlightRectangle.Width < 0)
                highlightRectangle.Width = characterRectangle.Width;


            //needed by the SetHPosition function to determine 
            //where to scroll as result of the resize
            this.viewCorner = "right";
        }

        /// <summary>
        /// Resize the currently highlighted area from the left
        /// </summary>
        /// <param name="mouseX"></param>
        private void SizeSelectionToLeft(int mouseX)
        {
            // initialHighlightRectR was captured on mouse down, so the right edge stays fixed
            // while the left edge follows the mouse. If the mouse crosses the right edge, the
            // width collapses to one character.
            if (initialHighlightRectR - mouseX - 1 > 0)
            {
                highlightRectangle.Width = initialHighlightRectR - mouseX - 1;
                highlightRectangle.X = mouseX + 1;
            }
            else
                highlightRectangle.Width = characterRectangle.Width;

            if (highlightRectangle.X < 0)
            {
                highlightRectangle.X = margin;
                highlightRectangle.Width = highlightRectangle.Width + mouseX;
            }
            //needed by the SetHPosition function to determine 
            //where to scroll as result of the resize
            this.viewCorner = "left";
        }

        /// <summary>
        /// Make a new highlight rectangle, logically "selecting" an area on the record.
        /// </summary>
        /// <param name="mouseX"></param>
        private void DefineSelection(int mouseX)
        {
			// for selections made to the right
            if (mouseX > initialHighlightRectX )
            {
				//do not allow the column to extend longer 
				//than the max record size
				if (this.highlightRectangle.X + (mouseX -this.highlightRectangle.X) > recordSize * characterRectangle.Width)
				{
					return;
				}
				//set the size based on the current mouse x position
                highlightRectangle.X = initialHighlightRectX;
                highlightRectangle.Width = mouseX - this.highlightRectangle.X;
                //needed by the SetHPosition function to determine 
                //where to scroll as result of the resize
                this.viewCorner = "right";
                }

			//for selections made to the left
			else
			{
				// Dragging left of the anchor makes the selection grow leftward from the anchored
				// cell, and the X position follows the mouse.
				highlightRectangle.Width = initialHighlightRectX  - mouseX - margin;

			    highlightRectangle.X = mouseX;

                if (highlightRectangle.X < 0)
                {
                    highlightRectangle.X = margin;
                    highlightRectangle.Width = highlightRectangle.Width + mouseX;
                }

                //needed by the SetHPosition function to determine 
                //where to scroll as result of the resize
                this.viewCorner = "left";
			}
        }

        /// <summary>
        /// Position an existing highlighted rectangle, essentially moving
        /// a column to a new position.
        /// </summary>
        /// <param name="mouseX"></param>
        private void MoveSelection(int mouseX)
        {
            // Move the highlight rect to the current mouse X position
            highlightRectangle.X = this.initialHighlightRectX + (mouseX - initialMouseDownX);

            // Remembers the drag direction so that SetHPosition scrolls toward the edge the
            // selection is heading for.
            this.viewCorner = (mouseX > lastMouseDownX) ? "right" : "left";
            lastMouseDownX = mouseX;

            // If the character rectangle went off the left side of the control, keep it there.
            if (highlightRectangle.X < margin)
            {
                highlightRectangle.X = margin;
            }
            
            // If the character rectangle went off the right side of the control, 
            // keep it there.
            if (this.highlightRectangle.Right > Math.Abs(this.minimumHScrollPosition))
            {
                // Shifts the selection back so that its right edge stops at the record's pixel
                // width while keeping its width.
                this.highlightRectangle.X -= highlightRectangle.Right - Math.Abs(this.minimumHScrollPosition);
            }
        }

        /// <summary>
        /// Calculate a new selection column based on the user's current
        /// selection.
        /// </summary>
        /// <returns>SelectionColumn object containing the user's current selection</returns>
        private SelectionColumn CalculateColumnSelection()
        {
            // Converts the pixel rectangle to a 1-based character position. Because X sits at
            // cellIndex*width+margin, Ceiling turns the margin offset into the next whole number.
            // With 8-pixel cells, X=17 gives ceil(2.125) = 3, the third character.
            int startPosition = Convert.ToInt32(Math.Ceiling(highlightRectangle.X / characterRectangle.Width));
            if (startPosition < 1)
                startPosition = 1;
            if (startPosition > recordSize)
                startPosition = recordSize;
            // Width is stored as whole cells minus the margin, so the plain int conversion rounds
            // back up to the cell count. With 8-pixel cells, a width of 23 gives round(2.875) = 3.
            int length = Convert.ToInt32(highlightRectangle.Width / characterRectangle.Width);
            // Clamps the length so that the start position plus the length never runs past
            // recordSize. With recordSize 10 and start 9, a length of 5 becomes 10-9+1 = 2.
            if (startPosition + length > recordSize)
                length = recordSize - startPosition + 1;

            return new SelectionColumn(startPosition, length);

        }

        protected void OnSelected(FixedRecordEventArgs e)
        {
            if (Selected != null)
            {
				Selected(this, e);
            }
		}

		protected void OnHScrolled(EventArgs e)
		{
			if (this.HScrolled != null)
			{
				this.HScrolled(this, e);
			}
		}
        /// <summary>
        /// Measure the size of a given character, used to size the highlight and
        /// ruler marks.
        /// </summary>
        private void MeasureCharacterRectangle()
        {
            string measureChar = "W";
            CharacterRange [] characterRange = {new System.Drawing.CharacterRange(0, measureChar.Length)};

            // This is a local format used only for measuring, separate from the centered field
            // used for painting.
            StringFormat stringFormat = new StringFormat();
            stringFormat.SetMeasurableCharacterRanges(characterRange);

            RectangleF layoutRect = new RectangleF(0, 0, 300, 300);

            Region [] region = new Region [1];
            Graphics g = this.CreateGraphics();
            region = g.MeasureCharacterRanges(measureChar, Font, layoutRect, stringFormat);
            // All layout depends on the measured size of a "W", which is why the control is meant
            // for monospaced fonts.
            characterRectangle = region[0].GetBounds(g);
            g.Dispose();
        }

        private void MeasureDisplayArea()
        {
            // The result is negative, for example recordSize 80 with 8-pixel cells gives -640.
            // SetHPosition and MoveSelection use this as their scroll and move limit, so call this
            // again whenever recordSize or the font changes.
            this.minimumHScrollPosition = recordSize 
                * characterRectangle.Width
				* -1;
            if (highlightRectangle.Width > 0)
            {
                this.highlightRectangle.Height = this.records.Length * this.characterRectangle.Height;
            }
        }
        
        /// <summary>
        /// Draw the client area of the control. This is where the record lines are printed.
        /// </summary>
        /// <param name="g"></param>
        private void DrawControl(Graphics g)
        {
            //draw the records char by char
            //the char by char method is needed
            //to allow the current highlighted/journalled character r
            //to be highlighted amongsk the other characters.
            characterRectangle.X = margin;
            // characterRectangle is reused as the moving paint cursor, so its position must be
            // reset before each paint pass.
            characterRectangle.Y = 0;

            if (this.records.Length != 0)
            {
                this.DrawString(g, this.records);
            }
        }

		private void DrawString(System.Drawing.Graphics g, string [] displayRecords)
		{
			// Every cell and the highlight rectangle are laid out in unscrolled record
			// coordinates, and this translation applies the scroll offset. That is why mouse
			// handlers subtract hScrollPosition before they compare positions with
			// highlightRectangle.
			g.TranslateTransform(hScrollPosition, vScrollPosition);

			try
			{
				using (SolidBrush recordBlockBrush = new SolidBrush(this.ForeColor))
				using (SolidBrush recordFillBrush = new SolidBrush(this.BackColor))
				using (SolidBrush selectedAreaBrush = new SolidBrush(this.selectionBackColor))
				using (SolidBrush selectedTextBrush = new SolidBrush(this.SelectionForeColor))
				using (SolidBrush definedAreaBrush = new SolidBrush(Color.FromKnownColor(KnownColor.LightGray)))
				{
					for( int recordIdx = 0; recordIdx < displayRecords.Length; recordIdx++ )
					{
						string displayRecord = displayRecords[recordIdx];
						if (displayRecord != null)
						{
							for (int columnIdx = 0; columnIdx < displayRecord.Length; columnIdx++)
							{
								// Only cells inside the visible window, after the scroll offsets,
								// are painted. The X position still advances for every cell, so
								// the columns stay aligned.
								if (this.characterRectangle.Right > System.Math.Abs(this.hScrollPosition)
									& this.characterRectangle.X < this.Width + System.Math.Abs(this.hScrollPosition)
									& this.characterRectangle.Y + this.characterRectangle.Height >= System.Math.Abs(this.vScrollPosition)
									& this.characterRectangle.Y < this.Height + System.Math.Abs(this.vScrollPosition))
								{
									if(this.characterRectangle.IntersectsWith(this.highlightRectangle))
									{
										g.FillRectangle(selectedAreaBrush, this.characterRectangle);
										g.DrawString(displayRecord.Substring(columnIdx, 1), this.Font, selectedTextBrush, this.characterRectangle, stringFormat);
									}
									//the current record is defined as either a key or lob
									else if(!isDefinedArea(columnIdx))
									{
                                        g.FillRectangle(definedAreaBrush, this.characterRectangle);
                                        g.DrawString(displayRecord.Substring(columnIdx, 1), this.Font, recordBlockBrush, this.characterRectangle, stringFormat);
									}
									else
									{
										g.FillRectangle(recordFillBrush, this.characterRectangle);
										g.DrawString(displayRecord.Substring(columnIdx, 1), this.Font, recordBlockBrush, this.characterRectangle, stringFormat);
									}
								}
								// Cells are painted left to right by stepping X one character
								// width at a time. Because of this, the font should be monospaced.
								this.characterRectangle.X = this.characterRectangle.X + this.characterRectangle.Width;
					
							}
						}
                        // Resets X to the margin and moves down one row for the next record. A
                        // null record still takes up a row.
                        this.characterRectangle.X = margin;
						this.characterRectangle.Y = this.characterRectangle.Y + this.characterRectangle.Height;

					}
				}
			}
			catch (Exception ex)
			{
				System.Console.WriteLine("{0} Exception caught.", ex);
				throw ex;
            }
		}

        /// <summary>
        /// Draw the column lines across the records
        /// </summary>
        /// <param name="g"></param>
        private void DrawColumnLines(Graphics g)
        {
            Pen pen = new Pen(this.borderColor);
            pen.StartCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            pen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;

            foreach (int lineX in lineXs)
                g.DrawLine(pen, lineX, 0, lineX, this.records.Length * this.characterRectangle.Height);
            pen.Dispose();
        }

        /// <summary>
        /// Set this control's highlighted column selection based on a column
        /// passed in from a journal rule or database configuration table
        /// </summary>
        /// <param name="column"></param>
        public void SelectColumn(SelectionColumn column)
        {
			// Converts a 1-based start position and length back to pixels, using the same margin
			// convention as CalculateColumnSelection. With 8-pixel cells, start 3 and length 2
			// give X=17 and a width of 15.
			this.highlightRectangle.X = (column.StartPosition -1) * this.characterRectangle.Width + margin;
            this.highlightRectangle.Y = margin;
			this.highlightRectangle.Width =  column.Length * this.characterRectangle.Width - margin;
            this.highlightRectangle.Height = this.records.Length * this.characterRectangle.Height;

            // If the new selection is off the screen to the left or right,
            // position the screen so the new selection is centered on the screen.
            if (!this.ClientRectangle.Contains((int)(highlightRectangle.Right + this.hScrollPosition), 0))
            {
                if ((highlightRectangle.Right + this.hScrollPosition) > ClientRectangle.Right)
                {
                    this.hScrollPosition = (highlightRectangle.Right - ClientRectangle.Right + (this.characterRectangle.Width * 2f)) * -1f;
                    OnHScrolled(new EventArgs());
                }
                else
                {
                    this.hScrollPosition = (highlightRectangle.X - ClientRectangle.X - (this.characterRectangle.Width * 2f)) * -1f;
                    OnHScrolled(new EventArgs());
                }
            }
			this.viewCorner = "left";
			this.SetHPosition();
			OnHScrolled(new EventArgs());
            this.Invalidate();

        }
    }
}
