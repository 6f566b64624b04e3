// Stands in for the third-party UI control library: UltraGrid (a DataGridView showing the layout model, with its events
// and hit testing) and UltraCombo (a ComboBox listing the rows of its data source).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Infragistics.Win.UltraWinGrid
{
    // Maps a point of the grid to the element of the cell, row selector or column header under it.
    class GridUIElement : ControlUIElementBase
    {
        readonly UltraGrid grid;
        public GridUIElement(UltraGrid grid) : base(grid) { this.grid = grid; }
        public override UIElement ElementFromPoint(Point point, bool ignoreHidden)
        {
            Rect = grid.ClientRectangle;
            if (!Rect.Contains(point)) return null;
            var hit = grid.HitTest(point.X, point.Y);
            var rows = grid.DisplayLayout.Rows;
            var cols = grid.DisplayLayout.Bands[0].Columns;
            UltraGridRow row = hit.RowIndex >= 0 && hit.RowIndex < rows.Count ? rows[hit.RowIndex] : null;
            UltraGridColumn col = hit.ColumnIndex >= 0 && hit.ColumnIndex < cols.Count ? cols[hit.ColumnIndex] : null;
            if (hit.Type == DataGridViewHitTestType.Cell && row != null && col != null)
            {
                var cell = row.Cells[col];
                var e = cell.Element ?? (cell.Element = new CellUIElement(RowElement(row), cell));
                e.Rect = grid.GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false);
                return e;
            }
            if (hit.Type == DataGridViewHitTestType.RowHeader && row != null) return RowElement(row);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader && col != null)
            {
                var h = col.Header;
                var e = h.Element ?? (h.Element = new HeaderUIElement(this, h));
                e.Rect = grid.GetCellDisplayRectangle(hit.ColumnIndex, -1, false);
                return e;
            }
            return this;
        }
        internal RowUIElement RowElement(UltraGridRow row)
        {
            var e = row.Element ?? (row.Element = new RowUIElement(this, row));
            int i = row.Index;
            if (i >= 0 && i < grid.ViewRows.Count) e.Rect = grid.GetRowDisplayRectangle(i, false);
            return e;
        }
    }

    // The grid: the layout model holds data, selection and activation; the DataGridView shows it and turns clicks and edits into model changes.
    public class UltraGrid : DataGridView, IGridOwner
    {
        UltraGridRow activeRow;
        UltraGridCell activeCell, deactivated;
        object dataSource;
        bool pendingLayout, syncing, fromView, viewDirty;
        TextBox hookedBox;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this, new GridUIElement(this));
            ActiveColScrollRegion = new ColScrollRegion(0) { Grid = this };
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            BackgroundColor = SystemColors.Window;
            SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
        }

        public UltraGridLayout DisplayLayout { get; private set; }
        public new RowsCollection Rows { get { return DisplayLayout.Rows; } }
        internal DataGridViewRowCollection ViewRows { get { return base.Rows; } }
        public Selected Selected { get { return DisplayLayout.Selected; } }
        public ColScrollRegion ActiveColScrollRegion { get; private set; }
        /// <summary>
        /// Only stored; the grid never reads it, so nothing takes its images from this list, unlike
        /// Infragistics, where appearances can pick their images from it by index.
        /// </summary>
        public ImageList ImageList { get; set; }
        public IUIElementDrawFilter DrawFilter { get; set; }
        public IUIElementCreationFilter CreationFilter { get; set; }
        /// <summary>
        /// These three are only stored and change nothing on screen, unlike Infragistics, where
        /// they switch the grid between flat, operating-system-themed and application-styled
        /// drawing.
        /// </summary>
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseAppStyling { get; set; }

        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                DisplayLayout.SetDataSource(value);
                if (value == null) return;
                if (Created) OnInitializeLayout(); else pendingLayout = true;
            }
        }

        public UltraGridRow ActiveRow
        {
            get { return activeRow; }
            set { if (value != activeRow) OnActiveRowChange(value, true); }
        }
        public UltraGridCell ActiveCell { get { return activeCell; } }

        // Makes the row active; a derived grid may refuse by returning false.
        protected virtual bool OnActiveRowChange(UltraGridRow newActiveRow, bool scrollIntoView)
        {
            if (newActiveRow == activeRow) return true;
            activeRow = newActiveRow;
            if (activeCell != null && activeCell.Row != newActiveRow) activeCell = null;
            if (AfterRowActivate != null) AfterRowActivate(this, EventArgs.Empty);
            return true;
        }

        void IGridOwner.ActivateCell(UltraGridCell cell)
        {
            if (cell == activeCell) return;
            var e = new CancelableCellEventArgs(cell);
            if (BeforeCellActivate != null) BeforeCellActivate(this, e);
            if (e.Cancel) return;
            if (cell.Row != activeRow && !OnActiveRowChange(cell.Row, true)) return;
            activeCell = cell;
            deactivated = null;
            if (AfterCellActivate != null) AfterCellActivate(this, EventArgs.Empty);
        }
        void IGridOwner.DeactivateCell(UltraGridCell cell) { if (activeCell == cell) { activeCell = null; deactivated = cell; } }

        /// <summary>
        /// The displayPrompt argument is ignored and the selected rows are removed without asking,
        /// unlike Infragistics, which shows a confirmation prompt before deleting when it is true.
        /// </summary>
        public void DeleteSelectedRows(bool displayPrompt) { DisplayLayout.Delete(Selected.Rows.List); }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event EventHandler AfterRowActivate;
        public event EventHandler AfterRowsDeleted;
        public event EventHandler AfterCellActivate;
        public event CancelableCellEventHandler BeforeCellActivate;
        public event BeforeRowInsertEventHandler BeforeRowInsert;
        public event RowEventHandler AfterRowInsert;
        public event CellEventHandler CellChange;
        public event AfterSelectChangeEventHandler AfterSelectChange;
        public event BeforeSortChangeEventHandler BeforeSortChange;
        public event BandEventHandler AfterSortChange;
        public event UIElementEventHandler MouseEnterElement;
        public event UIElementEventHandler MouseLeaveElement;

        void OnInitializeLayout()
        {
            pendingLayout = false;
            if (InitializeLayout != null) InitializeLayout(this, new InitializeLayoutEventArgs(DisplayLayout));
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (pendingLayout) OnInitializeLayout();
            if (viewDirty) SyncView();
        }

        void IGridOwner.RowInitialized(UltraGridRow row) { if (InitializeRow != null) InitializeRow(this, new InitializeRowEventArgs(row)); }
        void IGridOwner.RowsDeleted() { if (AfterRowsDeleted != null) AfterRowsDeleted(this, EventArgs.Empty); }
        void IGridOwner.SelectionChanged()
        {
            if (AfterSelectChange != null) AfterSelectChange(this, new AfterSelectChangeEventArgs());
            ShowSelection();
        }
        void IGridOwner.ViewChanged(UltraGridRow row)
        {
            if (fromView || syncing) return;
            if (!IsHandleCreated) { viewDirty = true; return; }
            int i = row == null ? -1 : row.Index;
            if (i >= 0 && i < base.Rows.Count && base.Columns.Count == DisplayLayout.Band.Columns.Count)
            {
                syncing = true;
                try { base.Rows[i].SetValues(ViewValues(row)); } finally { syncing = false; }
            }
            else SyncView();
        }

        object[] ViewValues(UltraGridRow row)
        {
            var cols = DisplayLayout.Band.Columns;
            var values = new object[cols.Count];
            for (int c = 0; c < values.Length; c++)
            {
                var cell = row.Cells[c];
                object v = cell.Value;
                values[c] = v is DBNull ? null : cols[c].Editor != null && base.Columns[c] is DataGridViewTextBoxColumn ? cell.Text : v;
            }
            return values;
        }

        static Type ViewColumnType(UltraGridColumn c)
        {
            if (c.Style == ColumnStyle.DropDownList && c.ValueList is ValueList) return typeof(DataGridViewComboBoxColumn);
            if (c.Style == ColumnStyle.CheckBox || c.DataType == typeof(bool)) return typeof(DataGridViewCheckBoxColumn);
            if (typeof(Image).IsAssignableFrom(c.DataType)) return typeof(DataGridViewImageColumn);
            return typeof(DataGridViewTextBoxColumn);
        }

        // Rebuilds the view from the model: columns (kind, caption, visibility, width, editability) and rows.
        void SyncView()
        {
            viewDirty = false;
            syncing = true;
            try
            {
                var layout = DisplayLayout;
                var cols = layout.Band.Columns;
                bool same = base.Columns.Count == cols.Count;
                for (int i = 0; same && i < cols.Count; i++) same = base.Columns[i].Tag == cols[i] && base.Columns[i].GetType() == ViewColumnType(cols[i]);
                base.Rows.Clear();
                if (!same)
                {
                    base.Columns.Clear();
                    foreach (UltraGridColumn c in cols)
                    {
                        var v = (DataGridViewColumn)Activator.CreateInstance(ViewColumnType(c));
                        var combo = v as DataGridViewComboBoxColumn;
                        if (combo != null) foreach (ValueListItem item in ((ValueList)c.ValueList).ValueListItems) combo.Items.Add(item.DataValue);
                        v.Name = c.Key;
                        v.Tag = c;
                        v.SortMode = DataGridViewColumnSortMode.NotSortable;
                        base.Columns.Add(v);
                    }
                }
                foreach (UltraGridColumn c in cols)
                {
                    var v = base.Columns[c.Index];
                    v.HeaderText = c.Header.Caption;
                    if (v is DataGridViewTextBoxColumn) v.ValueType = c.Editor == null && typeof(IConvertible).IsAssignableFrom(c.DataType) ? c.DataType : typeof(object);
                    v.Visible = !c.Hidden;
                    v.Width = Math.Max(c.Width, 5);
                    if (layout.AutoFitStyle == AutoFitStyle.ResizeAllColumns) v.FillWeight = v.Width;
                    v.ReadOnly = c.CellActivation != Activation.AllowEdit || v is DataGridViewCheckBoxColumn || (c.Descriptor != null && c.Descriptor.IsReadOnly);
                    v.HeaderCell.SortGlyphDirection = c.SortIndicator == SortIndicator.Ascending ? SortOrder.Ascending : c.SortIndicator == SortIndicator.Descending ? SortOrder.Descending : SortOrder.None;
                }
                var o = layout.Override;
                ColumnHeadersVisible = layout.Band.ColHeadersVisible;
                RowHeadersVisible = o.RowSelectors == DefaultableBoolean.True;
                var bl = layout.List as IBindingList;
                AllowUserToAddRows = o.AllowAddNew != AllowAddNew.Default && o.AllowAddNew != AllowAddNew.No && bl != null && bl.AllowNew && cols.Count > 0;
                AllowUserToDeleteRows = o.AllowDelete != DefaultableBoolean.False;
                AutoSizeColumnsMode = layout.AutoFitStyle == AutoFitStyle.ResizeAllColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                if (cols.Count > 0)
                    foreach (UltraGridRow r in layout.Rows)
                    {
                        int i = base.Rows.Add(ViewValues(r));
                        base.Rows[i].Visible = !r.Hidden;
                    }
            }
            finally { syncing = false; }
            ShowSelection();
        }

        void ShowSelection()
        {
            if (!IsHandleCreated || syncing) return;
            syncing = true;
            try
            {
                ClearSelection();
                foreach (UltraGridRow r in Selected.Rows) { int i = r.Index; if (i >= 0 && i < base.Rows.Count) base.Rows[i].Selected = true; }
                foreach (UltraGridCell c in Selected.Cells) { int i = c.Row.Index; if (i >= 0 && i < base.Rows.Count && c.Column.Index < base.Columns.Count) base.Rows[i].Cells[c.Column.Index].Selected = true; }
                foreach (ColumnHeader h in Selected.Columns) { int c = h.Column.Index; if (c >= 0 && c < base.Columns.Count) foreach (DataGridViewRow r in base.Rows) r.Cells[c].Selected = true; }
            }
            catch (InvalidOperationException) { }
            finally { syncing = false; }
        }

        static bool Single(SelectType t) { return t == SelectType.Single || t == SelectType.SingleAutoDrag; }

        // A click on a cell activates it and selects its row or the cell as the override allows (the second press of a
        // double-click is no new click).
        void ClickCell(UltraGridCell cell)
        {
            ((IGridOwner)this).ActivateCell(cell);
            var o = DisplayLayout.Override;
            if (o.CellClickAction == CellClickAction.RowSelect || Single(o.SelectTypeRow)) { if (o.SelectTypeRow != SelectType.None) cell.Row.Selected = true; }
            else if (Single(o.SelectTypeCell)) cell.Selected = true;
        }

        void ClickHeader(UltraGridColumn column)
        {
            var o = DisplayLayout.Override;
            if (o.HeaderClickAction == HeaderClickAction.SortSingle || o.HeaderClickAction == HeaderClickAction.SortMulti)
            {
                var dir = column.SortIndicator == SortIndicator.Ascending ? SortIndicator.Descending : SortIndicator.Ascending;
                var band = DisplayLayout.Band;
                var proposed = new SortedColumnsCollection(null);
                proposed.List.Add(column);
                var e = new BeforeSortChangeEventArgs(band, proposed);
                if (BeforeSortChange != null) BeforeSortChange(this, e);
                if (e.Cancel) return;
                if (proposed.List.Contains(column)) column.SortIndicator = dir;
                else band.SortedColumns.Clear();
                if (AfterSortChange != null) AfterSortChange(this, new BandEventArgs(band));
            }
            else if (o.HeaderClickAction == HeaderClickAction.Select && o.SelectTypeCol != SelectType.None) column.Header.Selected = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var element = DisplayLayout.UIElement.ElementFromPoint(e.Location);
            SetLastElement(element);
            if (e.Button != MouseButtons.Left || element == null) return;
            var cell = element.GetContext(typeof(UltraGridCell)) as UltraGridCell;
            if (cell != null) { if (e.Clicks == 1) ClickCell(cell); else ShowSelection(); return; }
            var header = element as HeaderUIElement;
            if (header != null) { ClickHeader(header.Header.ColumnOf); return; }
            var row = element as RowUIElement;
            if (row != null) { ActiveRow = row.Row; if (DisplayLayout.Override.SelectTypeRow != SelectType.None) row.Row.Selected = true; }
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (syncing || !Focused || CurrentCell == null || MouseButtons != MouseButtons.None || !IsHandleCreated) return;
            int r = CurrentCell.RowIndex, c = CurrentCell.ColumnIndex;
            BeginInvoke((MethodInvoker)delegate
            {
                if (r < Rows.Count && c < DisplayLayout.Band.Columns.Count) ClickCell(Rows[r].Cells[c]);
            });
        }

        void SetLastElement(UIElement element)
        {
            var last = DisplayLayout.UIElement.LastElementEntered;
            if (element == last) return;
            if (last != null && MouseLeaveElement != null) MouseLeaveElement(this, new UIElementEventArgs(last));
            DisplayLayout.UIElement.LastElementEntered = element;
            if (element != null && MouseEnterElement != null) MouseEnterElement(this, new UIElementEventArgs(element));
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            SetLastElement(DisplayLayout.UIElement.ElementFromPoint(e.Location));
        }

        UltraGridColumn ViewColumn(int index) { var cols = DisplayLayout.Band.Columns; return index >= 0 && index < cols.Count ? cols[index] : null; }

        // A cell the caller deactivated is not edited; starting to type in the add-row asks BeforeRowInsert first.
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            if (deactivated != null && deactivated.Row.Index == e.RowIndex && deactivated.Column.Index == e.ColumnIndex) e.Cancel = true;
            if (e.Cancel || syncing || e.RowIndex < 0 || !base.Rows[e.RowIndex].IsNewRow) return;
            var args = new BeforeRowInsertEventArgs();
            if (BeforeRowInsert != null) BeforeRowInsert(this, args);
            e.Cancel = args.Cancel;
        }

        // A committed edit in the add-row adds one list item with the columns' default values; its row becomes the active row.
        UltraGridRow AddRow()
        {
            var list = DisplayLayout.List as IBindingList;
            if (list == null) return null;
            UltraGridRow row = null;
            fromView = true;
            try
            {
                object item = list.AddNew();
                foreach (UltraGridColumn c in DisplayLayout.Band.Columns)
                    if (c.DefaultCellValue != null) try { c.Set(item, c.DefaultCellValue); } catch (Exception) { }
                var edit = item as IEditableObject;
                if (edit != null) edit.EndEdit();
                var cancel = list as ICancelAddNew;
                if (cancel != null) cancel.EndNew(list.IndexOf(item));
                DisplayLayout.EnsureRows();
                row = Rows.Count > 0 ? Rows[Rows.Count - 1] : null;
            }
            finally { fromView = false; }
            if (row == null) return null;
            if (AfterRowInsert != null) AfterRowInsert(this, new RowEventArgs(row));
            ActiveRow = row;
            return row;
        }

        protected override void OnUserDeletingRow(DataGridViewRowCancelEventArgs e)
        {
            base.OnUserDeletingRow(e);
            int i = e.Row.Index;
            if (e.Cancel || i < 0 || i >= Rows.Count) return;
            fromView = true;
            try { var list = DisplayLayout.List; if (list != null) list.Remove(Rows[i].Item); DisplayLayout.EnsureRows(); }
            finally { fromView = false; }
        }
        protected override void OnUserDeletedRow(DataGridViewRowEventArgs e) { base.OnUserDeletedRow(e); ((IGridOwner)this).RowsDeleted(); }

        // A committed edit goes to the list item (a new one for the add-row) when the edit ends: the editor's text through the
        // column editor's data filter when there is one, parsed back by the editor when the column does not hold text.
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            base.OnCellValidating(e);
            if (e.Cancel || syncing || !IsCurrentCellInEditMode || e.RowIndex < 0 || e.RowIndex > Rows.Count || ViewColumn(e.ColumnIndex) == null) return;
            bool added = e.RowIndex == Rows.Count;
            if (added && AddRow() == null) return;
            var cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            object v = e.FormattedValue;
            var editor = cell.Column.Editor;
            if (editor != null && editor.DataFilter != null)
            {
                v = editor.Convert(ConversionDirection.EditorToOwner, v == null ? "" : v.ToString());
                if (v is string && !cell.Column.DataType.IsAssignableFrom(typeof(string))) v = editor.Convert(ConversionDirection.DisplayToEditor, v);
            }
            fromView = true;
            try { cell.Value = v; }
            catch (Exception) { }
            finally { fromView = false; }
            if (added) ((IGridOwner)this).ViewChanged(cell.Row);
            if (CellChange != null) CellChange(this, new CellEventArgs(cell));
        }

        // While a cell with an EditorWithText is edited, the editor sees the edit box and its key presses.
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            var box = e.Control as TextBox;
            if (box != hookedBox)
            {
                if (hookedBox != null) hookedBox.KeyPress -= EditBoxKeyPress;
                hookedBox = box;
                if (box != null) box.KeyPress += EditBoxKeyPress;
            }
            var editor = CurrentEditor();
            if (editor != null) { editor.TextBox = box; editor.OnAfterEnterEditMode(); }
        }
        EditorWithText CurrentEditor()
        {
            var c = CurrentCell == null ? null : ViewColumn(CurrentCell.ColumnIndex);
            return c == null ? null : c.Editor as EditorWithText;
        }
        void EditBoxKeyPress(object sender, KeyPressEventArgs e) { var editor = CurrentEditor(); if (editor != null) editor.OnKeyPress(e); }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; }

        // An image cell without an image draws no image; the draw filter may draw after a cell.
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (!e.Handled && e.Value == null && e.RowIndex >= 0 && e.ColumnIndex >= 0 && base.Columns[e.ColumnIndex] is DataGridViewImageColumn)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                e.Handled = true;
            }
            if (DrawFilter == null || e.Handled || e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= Rows.Count || e.ColumnIndex >= DisplayLayout.Band.Columns.Count) return;
            var cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            var element = cell.Element ?? (cell.Element = new CellUIElement(((GridUIElement)DisplayLayout.UIElement).RowElement(cell.Row), cell));
            element.Rect = e.CellBounds;
            var p = new UIElementDrawParams(element, e.Graphics);
            if ((DrawFilter.GetPhasesToFilter(ref p) & DrawPhase.AfterDrawElement) == 0) return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            DrawFilter.DrawElement(DrawPhase.AfterDrawElement, ref p);
            e.Handled = true;
        }
    }

    public enum UltraComboStyle { Default, DropDownList }

    // A combo box listing the display texts of its data source's rows; Value is the selected row's value member.
    public class UltraCombo : System.Windows.Forms.ComboBox, IGridOwner
    {
        object dataSource, lastValue;
        UltraComboStyle style;
        bool filling;
        UltraGridRow shown;
        public UltraCombo() { DisplayLayout = new UltraGridLayout(this, new ControlUIElementBase(this)); }
        public UltraGridLayout DisplayLayout { get; private set; }
        public RowsCollection Rows { get { return DisplayLayout.Rows; } }
        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                DisplayLayout.SetDataSource(value);
                if (value != null && InitializeLayout != null) InitializeLayout(this, new InitializeLayoutEventArgs(DisplayLayout));
            }
        }
        public new string DisplayMember { get; set; }
        public new string ValueMember { get; set; }
        public new UltraComboStyle DropDownStyle
        {
            get { return style; }
            set { style = value; base.DropDownStyle = value == UltraComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
        /// <summary>
        /// Only stored: text that matches no row is still kept as the combo's Text and Value,
        /// unlike Infragistics, where LimitToList keeps the combo from accepting a value that is
        /// not on its list.
        /// </summary>
        public bool LimitToList { get; set; }
        /// <summary>
        /// Both are only stored and change nothing on screen, unlike Infragistics, where they
        /// switch the combo between flat and operating-system-themed drawing.
        /// </summary>
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public event EventHandler ValueChanged;
        public event InitializeLayoutEventHandler InitializeLayout;

        UltraGridRow SelectedRow { get { Fill(); int i = SelectedIndex; return i >= 0 && i < Rows.Count ? Rows[i] : null; } }
        object Member(UltraGridRow row, string key)
        {
            var cols = DisplayLayout.Band.Columns;
            var c = string.IsNullOrEmpty(key) ? (cols.Count > 0 ? cols[0] : null) : cols[key];
            return c == null ? null : row.Cells[c].Value;
        }
        public object Value
        {
            get { var r = SelectedRow; return r != null ? Member(r, ValueMember) : style == UltraComboStyle.DropDownList || Text.Length == 0 ? null : Text; }
            set
            {
                Fill();
                for (int i = 0; i < Rows.Count; i++) if (Equals(Member(Rows[i], ValueMember), value is Enum ? value.ToString() : value)) { SelectedIndex = i; return; }
                SelectedIndex = -1;
                if (style != UltraComboStyle.DropDownList) base.Text = value == null ? "" : value.ToString();
            }
        }
        public override string Text
        {
            get { return base.Text; }
            set { Fill(); int i = value == null ? -1 : FindStringExact(value); if (i >= 0) SelectedIndex = i; else base.Text = value; }
        }

        // Keeps the list's texts in step with the rows (changed texts only).
        void Fill()
        {
            if (filling) return;
            filling = true;
            try
            {
                var rows = Rows;
                for (int i = 0; i < rows.Count; i++)
                {
                    object t = Member(rows[i], DisplayMember);
                    string s = t == null || t is DBNull ? "" : t.ToString();
                    if (i >= Items.Count) Items.Add(s);
                    else if (!Equals(Items[i], s)) Items[i] = s;
                }
                while (Items.Count > rows.Count) Items.RemoveAt(Items.Count - 1);
            }
            finally { filling = false; }
        }

        // The selected row stays selected when the rows are sorted.
        void IGridOwner.ViewChanged(UltraGridRow row) { Fill(); int i = Rows.List.IndexOf(shown); if (i >= 0 && i != SelectedIndex) SelectedIndex = i; }
        void IGridOwner.SelectionChanged() { }
        void IGridOwner.RowInitialized(UltraGridRow row) { }
        UltraGridRow IGridOwner.ActiveRow { get { return SelectedRow; } set { SelectedIndex = value == null ? -1 : value.Index; } }
        UltraGridCell IGridOwner.ActiveCell { get { return null; } }
        void IGridOwner.ActivateCell(UltraGridCell cell) { ((IGridOwner)this).ActiveRow = cell.Row; }
        void IGridOwner.DeactivateCell(UltraGridCell cell) { }
        void IGridOwner.RowsDeleted() { }

        protected override void OnSelectedIndexChanged(EventArgs e) { if (!filling) shown = SelectedRow; base.OnSelectedIndexChanged(e); CheckValue(); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); CheckValue(); }
        void CheckValue()
        {
            if (filling) return;
            object v = Value;
            if (Equals(v, lastValue)) return;
            lastValue = v;
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }
    }
}

namespace Infragistics.Win.UltraWinGrid.Design
{
    public class UltraGridDesigner : ControlDesigner { }
}
