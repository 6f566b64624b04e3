/*
 * Shows a file preview in a grid whose columns and rows come from PreviewData, and lets the user
 * pick one column. Setting PreviewData, or a ColumnsChanged event on it, rebuilds an
 * UltraDataSource: columns get unique names, records become rows, columns are sized and those
 * listed in UndefinedColumns are greyed. A click on a cell toggles selection of that column's
 * header, and a double-click on cell content raises a column-selected event carrying the column's
 * 1-based position. ReadOnly turns header selection and these clicks off, and hovering over a
 * header shows its caption as a tooltip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Elvizo.IXNEDEX.Common.Applications.Dataflow.Preview;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewFile;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for DelimitedRecordPreview.
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(DelimitedRecordPreview), "DelimitedRecordPreview.bmp")]
	public class DelimitedRecordPreview : PreviewControl
	{
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(DelimitedRecordPreview));

        /// <summary>
        /// Created and configured in the constructor; every handler and load method assumes it
        /// exists.
        /// </summary>
        private Grid grid;
        /// <summary>
        /// Client point of the last mouse-down. DoubleClick carries no coordinates, so
        /// grid_DoubleClick hit-tests this point instead.
        /// </summary>
        private Point mousePoint = new Point(0,0);
        
        /// <summary>
        /// Null until the first LoadPreviewData. LoadRecords does nothing while it is null, and
        /// SelectColumn and the double-click handler read its columns.
        /// </summary>
        private UltraDataSource ds;
		private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Header under the pointer at the last element enter. grid_MouseLeaveElement compares
        /// against it to decide whether to hide the tooltip.
        /// </summary>
        private HeaderUIElement lastHeaderElem;

        private string[] columns = new string[0];
        /// <summary>
        /// Starts empty rather than null, so LoadRecords can loop over it before anything is
        /// assigned.
        /// </summary>
        private string[] records = new string[0];

        private bool readOnly = false;
        /// <summary>
        /// Columns whose Position appears here are drawn greyed by SetUndefinedColumns; null means
        /// all columns are shown normally.
        /// </summary>
        private PreviewColumns undefinedColumns = null;


		private System.ComponentModel.Container components;

		/// <summary>
		/// The grid is built in code rather than through InitializeComponent. Its layout is set
		/// between BeginInit and EndInit, its handlers are wired, and it is added to Controls last.
		/// </summary>
		public DelimitedRecordPreview()
		{
			InitializeComponent();
			this.grid = new Grid();

			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.grid.Location = new System.Drawing.Point(0, 0);
            // Rows cannot be added, deleted or selected and have no selectors. The only selection
            // the user makes is one column at a time through its header.
            this.grid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            this.grid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            this.grid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            this.grid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.grid.DisplayLayout.Override.SelectTypeRow = SelectType.None;
            this.grid.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
            this.grid.DisplayLayout.Override.TipStyleScroll = TipStyle.Hide;
            this.grid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.None;
            this.grid.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            this.grid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;
            this.grid.DisplayLayout.Override.SelectTypeCol = SelectType.Single;
            
            // A single column scroll region, so ActiveColScrollRegion in SelectColumn refers to
            // that one region.
            this.grid.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid.DisplayLayout.MaxColScrollRegions = 1;
            this.grid.Name = "grid";
			this.grid.TabIndex = 0;
			this.grid.Text = "";
			this.grid.Visible = true;
            this.grid.DoubleClick += new EventHandler(grid_DoubleClick);
            this.grid.MouseDown += new MouseEventHandler(grid_MouseDown);
            this.grid.BeforeCellActivate += new CancelableCellEventHandler(grid_BeforeCellActivate);
            this.grid.AfterCellActivate += new EventHandler(grid_AfterCellActivate);
            this.grid.InitializeLayout += new InitializeLayoutEventHandler(grid_InitializeLayout);
            this.grid.MouseEnterElement += new UIElementEventHandler(grid_MouseEnterElement);
            this.grid.MouseLeaveElement += new UIElementEventHandler(grid_MouseLeaveElement);
            //Delimited preview filter
            this.grid.DrawFilter = new DelimitedPreviewDrawFilter();

            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.grid.Show();

            //ToolTip setup
            this.toolTip = new System.Windows.Forms.ToolTip();
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 500;
            this.toolTip.ShowAlways = false;
            // Starts inactive; grid_MouseEnterElement turns it on only while a header is under the
            // pointer.
            this.toolTip.Active = false;

			Controls.Add(this.grid);
		}


		protected override void Dispose(bool disposing)
		{
			// The grid sits in Controls, so base.Dispose releases it as a child control.
			if (disposing)
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

        public override bool ReadOnly
        {
            get
            { 
                return this.readOnly;
            }
            set
            {
                this.readOnly = value;
                // Read-only restores the default header click and allows no column selection, and
                // the click handlers also return early. Switching back restores the single header
                // selection set in the constructor.
                if (this.readOnly)
                {
                    this.grid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Default;
                    this.grid.DisplayLayout.Override.SelectTypeCol = SelectType.None;
                }
                else
                {
                    this.grid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;
                    this.grid.DisplayLayout.Override.SelectTypeCol = SelectType.Single;
                }
            }
        }
        
        /// <summary>
        /// Array of comma delimited record strings.
        /// </summary>
        [Description("Array of comma delimited record strings.")]
        public string[] Records
        {
            get
            {
                return this.records;
            }
            set
            {
                // Rows are replaced only when a data source already exists from LoadPreviewData;
                // otherwise the array is just stored. A later LoadPreviewData rebuilds the rows
                // from PreviewData, not from this array.
                this.records = value;
                LoadRecords();
            }
        }

        /// <summary>
        /// Array of column strings.
        /// </summary>
        [Description("Array of column strings.")]
        public string[] Columns
        {
            get
            {
                return this.columns;
            }
            set
            {
                this.columns = value;
            }
        }

        public override PreviewData PreviewData
        {
            get
            {
                return this.previewData;
            }
            set
            {
                // Removing with a new delegate works because delegates compare by target and
                // method. A null value only detaches the handler, and previewData and the grid
                // keep the old data.
                if (this.previewData != null)
                {
                    this.previewData.ColumnsChanged -= new EventHandler(previewData_ColumnsChanged);
                }

                if (value != null)
                {
                    this.previewData = value;
                    LoadPreviewData();
                    // Subscribed after loading, so only later column changes trigger a reload.
                    this.previewData.ColumnsChanged += new EventHandler(previewData_ColumnsChanged);
                }
            }
        }

        void previewData_ColumnsChanged(object sender, EventArgs e)
        {
            LoadPreviewData();
        }

        public PreviewColumns UndefinedColumns
        {
            set
            {
                // Write-only. It applies at once to the current grid columns, and LoadPreviewData
                // reapplies it after each rebuild.
                this.undefinedColumns = value;

                // set col appearance in the grid
                SetUndefinedColumns();
            }
        }
        
	    protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The grid is sized to the control on every paint, which is how it follows resizes of
			// the control.
			this.grid.Size = new System.Drawing.Size(this.Width, this.Height);
	    }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged (e);
            // Keeps the grid's font in step with the control's font.
            this.grid.Font = Font;
        }

        private void grid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // No row or cell borders; the separators between fields come from the right border
            // drawn by DelimitedPreviewDrawFilter.
            e.Layout.Override.BorderStyleRow	= UIElementBorderStyle.None;
            e.Layout.Override.BorderStyleCell	= UIElementBorderStyle.None;
        }

        private void grid_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            // Clicking a cell toggles its column. A selected header is deselected; otherwise all
            // headers are cleared first, so this click leaves just that column selected.
            if (readOnly) return;
            if (e.Cell.Column.Header.Selected)
            {
                e.Cell.Column.Header.Selected = false;
            }
            else
            {
                UnselectDelimFields();
                e.Cell.Column.Header.Selected = true;
            }
        }

        private void grid_AfterCellActivate(object sender, EventArgs e)
        {
            // Deactivates the cell as soon as it is activated, so no cell stays active after the
            // click.
            this.grid.ActiveCell.Activated = false;
        }

        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            if (readOnly) return;
            mousePoint.X = e.X;
            mousePoint.Y = e.Y;
        } 

        private void grid_DoubleClick(object sender, EventArgs e)
        {
            if (readOnly) return;
            // Hit-tests the mouse-down point and compares element type names, so only
            // double-clicks on cell text or the cell area count, not those on headers or
            // scrollbars. A column must already be selected by the preceding click.
            string elemType = this.grid.DisplayLayout.UIElement.ElementFromPoint( mousePoint ).ToString();
            if ((elemType == "Infragistics.Win.TextUIElement"
                || elemType == "Infragistics.Win.EditorWithTextDisplayTextUIElement"
                || elemType == "Infragistics.Win.UltraWinGrid.RowCellAreaUIElement"
                || elemType == "Infragistics.Win.UltraWinGrid.CellUIElement")
                && this.grid.Selected != null
                && this.grid.Selected.Columns.Count > 0
                )
            {
                // The position is the 1-based index of the selected column's caption among the
                // data-source columns, so the third column gives 3. This matches the Position used
                // by SelectColumn and SetUndefinedColumns, and it relies on the caption matching
                // the column key set in LoadColumns.
                OnColumnSelected(new RecordPreviewEventArg(new PreviewDelimitedColumn(this.grid.Selected.Columns[0].Caption, this.ds.Band.Columns.IndexOf(this.grid.Selected.Columns[0].Caption)+1), ""));
            }
        }

        private void grid_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            // Looks up the header from the live pointer position, so entering any element inside a
            // header, such as its text, finds the same header. The tooltip is attached to the
            // whole grid, so Active is what limits it to headers.
            this.lastHeaderElem = this.GetHeaderUnderMouse();
            if (this.lastHeaderElem != null)
            {
                HeaderBase hdr = this.lastHeaderElem.Header;
                this.toolTip.SetToolTip(this.grid, hdr.Caption);
                this.toolTip.Active = true;
			}
			else
			{
                this.toolTip.Active = false;
			}
        }

        private void grid_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            // Hides only when the header under the pointer has changed, so moving between parts of
            // the same header keeps the tooltip.
            if (this.lastHeaderElem != this.GetHeaderUnderMouse())
            {
                this.toolTip.Active = false;
            }
        }

        private HeaderUIElement GetHeaderUnderMouse()
        {
            // MousePosition is in screen coordinates, while ElementFromPoint needs grid client
            // coordinates.
            Point mousePos = this.grid.PointToClient(Control.MousePosition);

            UIElement element = this.grid.DisplayLayout.UIElement.ElementFromPoint(mousePos, false);
            if (element != null)
            {
                // Walks up from the deepest element to an enclosing header; the result is null
                // when the pointer is not over a header.
                return (HeaderUIElement)element.GetAncestor(typeof(HeaderUIElement));
            }
            else
            {
                return null;
            }
        }

        private void UnselectDelimFields()
        {
            // The preview has a single band, so clearing the band 0 headers clears every column
            // selection.
            for(int i=0; i< this.grid.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                this.grid.DisplayLayout.Bands[0].Columns[i].Header.Selected = false;
            }
        }

        protected void LoadPreviewData()
        {
            //Clear any grid data to speed up building of new records
            this.grid.DataSource = null;

			// A fresh data source each time, so columns from an earlier preview never linger.
			// Columns are added before rows because rows are positional values matched against the
			// columns.
			ds = new UltraDataSource();

            LoadColumns();
            LoadRows();

            // Binding creates fresh grid columns with default appearance, which is why the sizing
            // and greying below run after it.
            this.grid.DataSource = this.ds;

            //override band allow rows to fill the grid
            foreach (UltraGridColumn col in this.grid.DisplayLayout.Bands[0].Columns)
            {
                // Auto-resize fits each column to its content but never below 100 pixels, so a
                // column of one-character values still ends up 100 pixels wide.
                col.MinWidth = 100;
                col.PerformAutoResize();
            }

            //Set undefined columns
            if (this.undefinedColumns != null)
                this.SetUndefinedColumns();
        }

        private void SetUndefinedColumns()
        {
            if (this.undefinedColumns == null) return;

            foreach (UltraGridColumn col in this.grid.DisplayLayout.Bands[0].Columns)
            {
                // Grid Index is 0-based and Position is 1-based, so the second grid column (Index
                // 1) is greyed when the list holds Position 2. Defined columns are reset to the
                // layout fore color, which undoes greying from an earlier list.
                if (this.IsColumnDefined(col.Index + 1))
                {
                    col.CellAppearance.ForeColor = this.grid.DisplayLayout.Appearance.ForeColor;
                    col.Header.Appearance.ForeColor = this.grid.DisplayLayout.Appearance.ForeColor;
                }
                else
                {
                    col.CellAppearance.ForeColor = Color.FromKnownColor(KnownColor.InactiveBorder);
                    col.Header.Appearance.ForeColor = Color.FromKnownColor(KnownColor.DarkGray);
                }
            }
        }

        /// <summary>
        /// Checks to see if a column index has a preview column defined
        /// </summary>
        private bool IsColumnDefined(int position)
        {
            // A position counts as defined unless an entry has that Position, and the scan stops
            // at the first match. Every entry must be a PreviewDelimitedColumn, or the foreach
            // cast throws InvalidCastException.
            bool isDefined = true;

            foreach (PreviewDelimitedColumn col in this.undefinedColumns)
            {
                if (col.Position == position)
                {
                    isDefined = false;
                    break;
                }
            }

            return isDefined;
        }
 
        private void LoadColumns()
		{
            // unnamedColumn advances once per column, so an unnamed third column becomes Column3.
            // names maps each lower-cased name already taken to a counter used for suffixes.
            int unnamedColumn = 1;
            Dictionary<string, int> names = new Dictionary<string, int>();
            if (this.previewData != null && this.previewData.PreviewColumns != null)
            {
                foreach (PreviewDelimitedColumn col in this.previewData.PreviewColumns)
                {
                    try
                    {
                        string name = col.Name;
                        if (String.IsNullOrEmpty(name)) name = string.Format("Column{0}", unnamedColumn.ToString());

                        //Since the UltraDataSource uses a hashtable as the column key,
                        //column names must be unique.  Generate a new name if one already exists.
                        while (names.ContainsKey(name.ToLower()))
                        {
                            // A case-insensitive clash raises that name's counter and appends it,
                            // so Amount followed by amount gives Amount and amount2. The loop
                            // repeats while the suffixed name is also taken.
                            names[name.ToLower()] = names[name.ToLower()] + 1;
                            name = string.Format("{0}{1}", name, names[name.ToLower()].ToString());
                        }
                                                
                        names.Add(name.ToLower(), 1);
                        // The unique name is written back into the PreviewData column, so its
                        // holder sees the renamed columns.
                        col.Name = name;
						this.ds.Band.Columns.Add(col.Name);
                        unnamedColumn++;
                    }
                    catch (ArgumentException aex)
                    {
                        // A column error stops the whole preview, raised as a PreviewException
                        // carrying the original message.
                        throw new PreviewException(string.Format("Error previewing file: {0}", aex.Message));
                    }
                }
			}
        }

        // rows
        private void LoadRows()
        {
            if (this.previewData != null && this.previewData.PreviewRecords != null)
            {
                foreach (PreviewRecord row in this.previewData.PreviewRecords)
                {
                    try
                    {
                        // A record that cannot be added, such as one with more fields than there
                        // are columns, becomes a one-cell row holding the error text, so the rest
                        // still loads. The known too-many-values message is replaced by a resource
                        // text.
                        this.ds.Rows.Add(row.Record);
                    }
                    catch (Exception e)
                    {
                        string exMessage = e.Message;
                        if (exMessage.Contains("Specified cell values array contains more elements than the number of columns"))
                        {
                            exMessage = Properties.Resources.DataRowCellValuesExMessage;
                        }
                        this.ds.Rows.Add(new string[] { exMessage });
                    }

                }
            }
        }

        private void LoadRecords()
        {
            if (this.ds == null)
                return;

            // Existing rows are cleared first, so the assigned records replace whatever
            // PreviewData loaded.
            this.ds.Rows.Clear();
            foreach(string record in records)
            {
                // Splits on every comma with no quoting, so "1,2,3" gives three fields.
                string[] fields = record.Split(new char[]{','});
                try
                {
                    // Uses the same fallback as LoadRows: a failing record becomes a one-cell
                    // error row.
                    this.ds.Rows.Add(fields);
                }
                catch (Exception e)
                {
                    string exMessage = e.Message;
                    if (exMessage.Contains("Specified cell values array contains more elements than the number of columns"))
                    {
                        exMessage = Properties.Resources.DataRowCellValuesExMessage;
                    }
                    this.ds.Rows.Add(new string[] { exMessage });
                }
            }
        }

        /// <summary>
        /// Select a column in the grid based on a column
        /// </summary>
        /// <param name="column"></param>
        public override void SelectColumn(PreviewColumn column)
        {
            // Columns of other types are ignored. Position is 1-based, so Position 3 selects grid
            // column index 2 and scrolls it into view. Positions beyond the column count are
            // ignored, and headers that are already selected are not cleared.
            PreviewDelimitedColumn delimCol = column as PreviewDelimitedColumn;

            if (delimCol != null)
            {
                if (delimCol.Position > this.ds.Band.Columns.Count) return;

                this.grid.DisplayLayout.Bands[0].Columns[delimCol.Position - 1].Header.Selected = true;
                this.grid.ActiveColScrollRegion.ScrollColIntoView(this.grid.DisplayLayout.Bands[0].Columns[delimCol.Position - 1]);
            }
        }

	}
}
