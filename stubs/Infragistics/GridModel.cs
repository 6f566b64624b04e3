// Stands in for the third-party UI control library: the grid's layout object model (layout, override, bands, columns,
// headers, rows, cells, selection) kept over a bound list, shared by UltraGrid and UltraCombo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation { AllowEdit, NoEdit, Disabled }
    public enum AllowAddNew { Default, No, FixedAddRowOnTop }
    public enum AllowColMoving { Default, NotAllowed }
    public enum AutoFitStyle { None, ResizeAllColumns }
    public enum CellClickAction { Default, EditAndSelectText, RowSelect }
    public enum ColumnStyle { Default, CheckBox, DropDownList }
    public enum GridRowType { DataRow }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }
    public enum InvalidValueBehavior { Default, RetainValueAndFocus }
    public enum PropertyIds { Value }
    public enum RowSelectorHeaderStyle { Default, ColumnChooserButton }
    public enum Scrollbars { Default, Vertical }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum ScrollStyle { Default, Immediate }
    public enum SelectType { Default, None, Single, SingleAutoDrag }
    public enum SortIndicator { None, Ascending, Descending, Disabled }
    public enum TabNavigation { Default, NextControl }
    public enum TipStyle { Default, Hide }
    public enum ViewStyleBand { Default, OutlookGroupBy }

    public static class Resources
    {
        static readonly ResourceCustomizer customizer = new ResourceCustomizer();
        public static ResourceCustomizer Customizer { get { return customizer; } }
    }

    // What the layout asks of the control that shows it.
    internal interface IGridOwner
    {
        void ViewChanged(UltraGridRow changedRow);
        void SelectionChanged();
        void RowInitialized(UltraGridRow row);
        UltraGridRow ActiveRow { get; set; }
        UltraGridCell ActiveCell { get; }
        void DeactivateCell(UltraGridCell cell);
        void ActivateCell(UltraGridCell cell);
        void RowsDeleted();
    }

    public class GridItemsCollection<T> : IEnumerable where T : class
    {
        internal readonly List<T> List = new List<T>();
        internal virtual List<T> Items { get { return List; } }
        public int Count { get { return Items.Count; } }
        public T this[int index] { get { return Items[index]; } }
        public IEnumerator GetEnumerator() { return Items.ToArray().GetEnumerator(); }
    }

    public class BandsCollection : GridItemsCollection<UltraGridBand>
    {
        readonly UltraGridLayout layout;
        internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }
        public int Add(UltraGridBand band) { band.Layout = layout; List.Add(band); return List.Count - 1; }
    }

    public class ColumnsCollection : GridItemsCollection<UltraGridColumn>
    {
        readonly UltraGridBand band;
        internal ColumnsCollection(UltraGridBand band) { this.band = band; }
        internal override List<UltraGridColumn> Items { get { if (band.Layout != null) band.Layout.EnsureColumns(band); return List; } }
        public UltraGridColumn this[string key] { get { int i = IndexOf(key); return i < 0 ? null : List[i]; } }
        public int IndexOf(string key) { return Items.FindIndex(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); }
        public int IndexOf(UltraGridColumn column) { return Items.IndexOf(column); }
    }

    public class SortedColumnsCollection : GridItemsCollection<UltraGridColumn>
    {
        readonly UltraGridBand band;
        internal SortedColumnsCollection(UltraGridBand band) { this.band = band; }
        public void Clear()
        {
            foreach (var c in List.ToArray()) c.Indicator = SortIndicator.None;
            List.Clear();
            if (band != null && band.Layout != null) band.Layout.Reorder();
        }
    }

    public class RowsCollection : GridItemsCollection<UltraGridRow>
    {
        readonly UltraGridLayout layout;
        internal RowsCollection(UltraGridLayout layout) { this.layout = layout; }
        internal override List<UltraGridRow> Items { get { layout.EnsureRows(); return List; } }
    }

    public class SelectedRowsCollection : GridItemsCollection<UltraGridRow> { }
    public class SelectedCellsCollection : GridItemsCollection<UltraGridCell> { }
    public class SelectedColsCollection : GridItemsCollection<ColumnHeader> { }

    public class Selected
    {
        internal Selected() { Rows = new SelectedRowsCollection(); Cells = new SelectedCellsCollection(); Columns = new SelectedColsCollection(); }
        public SelectedRowsCollection Rows { get; private set; }
        public SelectedCellsCollection Cells { get; private set; }
        public SelectedColsCollection Columns { get; private set; }
    }

    public class UltraGridOverride
    {
        internal Action Changed = delegate { };
        DefaultableBoolean rowSelectors, allowDelete;
        AllowAddNew allowAddNew;
        Appearance a1, a2, a3, a4, a5, a6, a7, a8, a9, a10;
        public HeaderClickAction HeaderClickAction { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        /// <summary>
        /// MaxSelectedRows and MaxSelectedCells are only stored, and the layout's Select never
        /// checks them. So this stub puts no limit on how many items are selected, unlike the
        /// library.
        /// </summary>
        public int MaxSelectedRows { get; set; }
        public int MaxSelectedCells { get; set; }
        public DefaultableBoolean RowSelectors { get { return rowSelectors; } set { rowSelectors = value; Changed(); } }
        public AllowAddNew AllowAddNew { get { return allowAddNew; } set { allowAddNew = value; Changed(); } }
        public DefaultableBoolean AllowDelete { get { return allowDelete; } set { allowDelete = value; Changed(); } }
        public CellClickAction CellClickAction { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public int CellPadding { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        public TipStyle TipStyleCell { get; set; }
        public TipStyle TipStyleScroll { get; set; }
        public Appearance ActiveCellAppearance { get { return a1 ?? (a1 = new Appearance()); } set { a1 = value; } }
        public Appearance ActiveRowAppearance { get { return a2 ?? (a2 = new Appearance()); } set { a2 = value; } }
        public Appearance CardAreaAppearance { get { return a3 ?? (a3 = new Appearance()); } set { a3 = value; } }
        public Appearance CellAppearance { get { return a4 ?? (a4 = new Appearance()); } set { a4 = value; } }
        public Appearance GroupByRowAppearance { get { return a5 ?? (a5 = new Appearance()); } set { a5 = value; } }
        public Appearance HeaderAppearance { get { return a6 ?? (a6 = new Appearance()); } set { a6 = value; } }
        public Appearance RowAppearance { get { return a7 ?? (a7 = new Appearance()); } set { a7 = value; } }
        public Appearance TemplateAddRowAppearance { get { return a8 ?? (a8 = new Appearance()); } set { a8 = value; } }
        public Appearance TemplateAddRowCellAppearance { get { return a9 ?? (a9 = new Appearance()); } set { a9 = value; } }
        public Appearance SelectedRowAppearance { get { return a10 ?? (a10 = new Appearance()); } set { a10 = value; } }
    }

    public class GroupByBox
    {
        Appearance a1, a2, a3;
        public Appearance Appearance { get { return a1 ?? (a1 = new Appearance()); } set { a1 = value; } }
        public Appearance BandLabelAppearance { get { return a2 ?? (a2 = new Appearance()); } set { a2 = value; } }
        public Appearance PromptAppearance { get { return a3 ?? (a3 = new Appearance()); } set { a3 = value; } }
        public UIElementBorderStyle BorderStyle { get; set; }
    }
    public class EmptyRowSettings { public bool ShowEmptyRows { get; set; } }
    public class CardSettings { public bool ShowCaption { get; set; } }

    public class RowScrollRegion
    {
        public RowScrollRegion(int position) { ScrollPosition = position; }
        public UltraGridRow FirstRow { get; set; }
        public int ScrollPosition { get; set; }
    }
    public class ColScrollRegion
    {
        internal Control Grid;
        public ColScrollRegion(int position) { }
        // Scrolls the grid so the column shows.
        public void ScrollColIntoView(UltraGridColumn column)
        {
            var g = Grid as DataGridView;
            if (g != null && column != null && column.Index < g.Columns.Count && g.Columns[column.Index].Visible)
                try { g.FirstDisplayedScrollingColumnIndex = column.Index; } catch (InvalidOperationException) { }
        }
    }
    public class RowScrollRegionsCollection : GridItemsCollection<RowScrollRegion> { public void Add(RowScrollRegion r) { List.Add(r); } }
    public class ColScrollRegionsCollection : GridItemsCollection<ColScrollRegion> { public void Add(ColScrollRegion r) { List.Add(r); } }

    // The layout keeps band 0's columns and the rows in step with the bound list.
    public class UltraGridLayout
    {
        internal readonly IGridOwner Owner;
        internal IList List;
        IBindingList notifying;
        bool rowsDirty;
        Appearance appearance;
        internal UltraGridLayout(IGridOwner owner, ControlUIElementBase element)
        {
            Owner = owner;
            UIElement = element;
            Bands = new BandsCollection(this);
            // This is the only band that gets columns: EnsureColumns fills band 0 alone, and a
            // DataSet binds just its first table. The library also shows child bands for related
            // tables.
            Bands.Add(new UltraGridBand("", -1));
            BandsSerializer = new BandsCollection(null);
            Override = new UltraGridOverride { Changed = () => Owner.ViewChanged(null) };
            Rows = new RowsCollection(this);
            Selected = new Selected();
            GroupByBox = new GroupByBox();
            EmptyRowSettings = new EmptyRowSettings();
            ColScrollRegions = new ColScrollRegionsCollection();
            RowScrollRegions = new RowScrollRegionsCollection();
        }
        public BandsCollection Bands { get; private set; }
        public BandsCollection BandsSerializer { get; private set; }
        public UltraGridOverride Override { get; private set; }
        public ControlUIElementBase UIElement { get; private set; }
        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
        public AutoFitStyle AutoFitStyle { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public ColScrollRegionsCollection ColScrollRegions { get; private set; }
        public RowScrollRegionsCollection RowScrollRegions { get; private set; }
        public EmptyRowSettings EmptyRowSettings { get; private set; }
        public GroupByBox GroupByBox { get; private set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public Color RowConnectorColor { get; set; }
        public Scrollbars Scrollbars { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public TabNavigation TabNavigation { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        internal RowsCollection Rows { get; private set; }
        internal Selected Selected { get; private set; }
        internal UltraGridBand Band { get { return Bands[0]; } }

        // Binds to a DataTable, the first table of a DataSet, an UltraDataSource, any list or list source, or nothing.
        internal void SetDataSource(object dataSource)
        {
            if (notifying != null) notifying.ListChanged -= OnListChanged;
            var set = dataSource as DataSet;
            List = set != null ? (set.Tables.Count > 0 ? set.Tables[0].DefaultView : null)
                : dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;
            notifying = List as IBindingList;
            if (notifying != null) notifying.ListChanged += OnListChanged;
            foreach (var c in Band.SortedColumns.List) c.Indicator = SortIndicator.None;
            Band.SortedColumns.List.Clear();
            Band.Columns.List.Clear();
            Rows.List.Clear();
            ClearSelection();
            rowsDirty = true;
            EnsureColumns(Band);
            EnsureRows();
            Owner.ViewChanged(null);
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            rowsDirty = true;
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < List.Count && Rows.List.Count == List.Count)
            {
                var key = Key(List[e.NewIndex]);
                var row = Rows.List.Find(r => r.Key == key);
                if (row != null) { row.Item = List[e.NewIndex]; rowsDirty = false; Owner.ViewChanged(row); return; }
            }
            EnsureColumns(Band);
            EnsureRows();
            Owner.ViewChanged(null);
        }

        static object Key(object item) { var v = item as DataRowView; return v != null ? v.Row : item; }

        internal void EnsureColumns(UltraGridBand band)
        {
            if (band != Band) return;
            var props = List == null ? new PropertyDescriptorCollection(null) : ListBindingHelper.GetListItemProperties(List);
            var cols = band.Columns.List;
            bool same = props.Count == cols.Count;
            for (int i = 0; same && i < cols.Count; i++) same = cols[i].Key == props[i].Name;
            if (same) { for (int i = 0; i < cols.Count; i++) cols[i].Descriptor = props[i]; return; }
            var old = cols.ToArray();
            cols.Clear();
            foreach (PropertyDescriptor p in props)
            {
                var c = Array.Find(old, o => o.Key == p.Name) ?? new UltraGridColumn(band, p.Name);
                c.Descriptor = p;
                cols.Add(c);
            }
            band.SortedColumns.List.RemoveAll(c => !cols.Contains(c));
            Owner.ViewChanged(null);
        }

        // Rows follow the list: list order when unsorted; when sorted, new rows go to the end until the next sort.
        internal void EnsureRows()
        {
            int n = List == null ? 0 : List.Count;
            if (!rowsDirty && n == Rows.List.Count) return;
            rowsDirty = false;
            var byKey = new Dictionary<object, UltraGridRow>();
            foreach (var r in Rows.List) byKey[r.Key] = r;
            var fresh = new List<UltraGridRow>(n);
            var added = new List<UltraGridRow>();
            for (int i = 0; i < n; i++)
            {
                object item = List[i], key = Key(item);
                UltraGridRow row;
                if (!byKey.TryGetValue(key, out row)) { row = new UltraGridRow(this, key); added.Add(row); }
                byKey.Remove(key);
                row.Item = item;
                row.ListIndex = i;
                fresh.Add(row);
            }
            if (Band.SortedColumns.List.Count > 0)
            {
                var keep = new HashSet<UltraGridRow>(fresh);
                var order = Rows.List.Where(keep.Contains).Concat(added).ToList();
                fresh = order;
            }
            Rows.List.Clear();
            Rows.List.AddRange(fresh);
            foreach (var gone in byKey.Values) Forget(gone);
            foreach (var r in added) Owner.RowInitialized(r);
        }

        void Forget(UltraGridRow row)
        {
            bool sel = Selected.Rows.List.Remove(row) | Selected.Cells.List.RemoveAll(c => c.Row == row) > 0;
            if (Owner.ActiveCell != null && Owner.ActiveCell.Row == row) Owner.DeactivateCell(Owner.ActiveCell);
            if (Owner.ActiveRow == row) Owner.ActiveRow = null;
            if (sel) Owner.SelectionChanged();
        }

        // Puts the rows in the order of the sorted column, or in list order when nothing is sorted.
        internal void Reorder()
        {
            EnsureRows();
            var c = Band.SortedColumns.List.FirstOrDefault();
            IEnumerable<UltraGridRow> order = c == null ? Rows.List.OrderBy(r => r.ListIndex)
                : c.Indicator == SortIndicator.Descending ? Rows.List.OrderByDescending(r => r.Cells[c.Index].Value, ValueComparer.Instance)
                : Rows.List.OrderBy(r => r.Cells[c.Index].Value, ValueComparer.Instance);
            var sorted = order.ToList();
            Rows.List.Clear();
            Rows.List.AddRange(sorted);
            Owner.ViewChanged(null);
        }

        class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();
            public int Compare(object a, object b)
            {
                bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
                if (na || nb) return na == nb ? 0 : na ? -1 : 1;
                if (a is string || a.GetType() != b.GetType() || !(a is IComparable)) return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
                return ((IComparable)a).CompareTo(b);
            }
        }

        internal void ClearSelection()
        {
            Selected.Rows.List.Clear(); Selected.Cells.List.Clear(); Selected.Columns.List.Clear();
        }

        static bool Single(SelectType t) { return t == SelectType.Single || t == SelectType.SingleAutoDrag; }

        // Selection: a single-select type keeps one item of its kind; selecting a row also makes it active.
        internal void Select<T>(GridItemsCollection<T> into, T item, bool on, SelectType type) where T : class
        {
            // SelectType.None is not refused here: Single(None) is false, so the item is added as
            // with Default. In the library, None allows no selection of that kind.
            if (on == into.List.Contains(item)) return;
            if (!on) into.List.Remove(item);
            else { if (Single(type)) into.List.Clear(); into.List.Add(item); }
            var row = item as UltraGridRow;
            if (on && row != null && Owner.ActiveRow != row) Owner.ActiveRow = row;
            Owner.SelectionChanged();
        }

        internal void Delete(IEnumerable<UltraGridRow> rows)
        {
            foreach (var r in rows.ToArray()) if (List != null && List.Contains(r.Item)) List.Remove(r.Item);
            rowsDirty = true;
            EnsureRows();
            Owner.ViewChanged(null);
            Owner.RowsDeleted();
        }
    }

    public class UltraGridBand
    {
        bool colHeadersVisible = true;
        internal UltraGridLayout Layout;
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            Columns = new ColumnsCollection(this);
            SortedColumns = new SortedColumnsCollection(this);
            CardSettings = new CardSettings();
        }
        public string Key { get; private set; }
        public ColumnsCollection Columns { get; private set; }
        public SortedColumnsCollection SortedColumns { get; private set; }
        public CardSettings CardSettings { get; private set; }
        public bool ColHeadersVisible { get { return colHeadersVisible; } set { colHeadersVisible = value; Changed(); } }
        public IEnumerable GetRowEnumerator(GridRowType rowType) { return Layout == null ? new UltraGridRow[0] : Layout.Rows.Items.ToArray(); }
        internal void Changed() { if (Layout != null) Layout.Owner.ViewChanged(null); }
    }

    public class HeaderBase : SubObjectBase
    {
        string caption;
        Appearance appearance;
        internal UltraGridColumn ColumnOf;
        internal HeaderUIElement Element;
        internal HeaderBase(UltraGridColumn column) { ColumnOf = column; }
        public UltraGridColumn Column { get { return ColumnOf; } }
        public string Caption { get { return caption ?? ColumnOf.Key; } set { caption = value; ColumnOf.Changed(); } }
        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
        public bool Selected
        {
            get { var l = ColumnOf.Layout; return l != null && l.Selected.Columns.List.Contains(this as ColumnHeader); }
            set { var l = ColumnOf.Layout; if (l != null) l.Select(l.Selected.Columns, (ColumnHeader)this, value, l.Override.SelectTypeCol); }
        }
    }

    public class ColumnHeader : HeaderBase
    {
        internal ColumnHeader(UltraGridColumn column) : base(column) { }
    }

    public class UltraGridColumn : KeyedSubObjectBase
    {
        readonly UltraGridBand band;
        bool hidden;
        int width = 100;
        ColumnStyle style;
        IValueList valueList;
        Activation activation;
        Appearance cellAppearance;
        EmbeddableEditorBase editor;
        internal PropertyDescriptor Descriptor;
        internal SortIndicator Indicator;
        internal UltraGridColumn(UltraGridBand band, string key) { this.band = band; Key = key; Header = new ColumnHeader(this); }
        internal UltraGridLayout Layout { get { return band.Layout; } }
        internal void Changed() { band.Changed(); }
        public UltraGridBand Band { get { return band; } }
        public override int Index { get { return band.Columns.IndexOf(this); } }
        public ColumnHeader Header { get; private set; }
        public bool Hidden { get { return hidden; } set { hidden = value; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public int MinWidth { get; set; }
        public Type DataType { get { return Descriptor == null ? typeof(object) : Descriptor.PropertyType; } }
        public Activation CellActivation { get { return activation; } set { activation = value; Changed(); } }
        public ColumnStyle Style { get { return style; } set { style = value; Changed(); } }
        public IValueList ValueList { get { return valueList; } set { valueList = value; Changed(); } }
        public object DefaultCellValue { get; set; }
        public EmbeddableEditorBase Editor { get { return editor; } set { editor = value; Changed(); } }
        public Appearance CellAppearance { get { return cellAppearance ?? (cellAppearance = new Appearance()); } set { cellAppearance = value; } }
        public InvalidValueBehavior InvalidValueBehavior { get; set; }
        public string MaskInput { get; set; }
        public object MaxValue { get; set; }
        public object MinValue { get; set; }
        public char PromptChar { get; set; }

        // Setting an indicator sorts the rows by this column alone (None or Disabled goes back to list order); no sort events are raised.
        public SortIndicator SortIndicator
        {
            get { return Indicator; }
            set
            {
                var sorted = band.SortedColumns.List;
                foreach (var c in sorted) if (c != this) c.Indicator = SortIndicator.None;
                sorted.Clear();
                Indicator = value;
                if (value == SortIndicator.Ascending || value == SortIndicator.Descending) sorted.Add(this);
                if (Layout != null) Layout.Reorder();
            }
        }

        // Fits the width to the longest text of the header and the cells.
        public void PerformAutoResize()
        {
            if (Layout == null) return;
            // Widths are measured with the default control font, not the grid's or the column's
            // appearance font, so they can differ from the library's auto-resize.
            var font = Control.DefaultFont;
            int w = TextRenderer.MeasureText(Header.Caption, font).Width;
            foreach (UltraGridRow r in Layout.Rows) w = Math.Max(w, TextRenderer.MeasureText(r.Cells[Index].Text, font).Width);
            Width = Math.Max(MinWidth, w + 8);
        }

        internal object Get(object item) { return Descriptor == null || item == null ? null : Descriptor.GetValue(item); }
        internal void Set(object item, object value)
        {
            if (Descriptor == null || item == null) return;
            Type t = Nullable.GetUnderlyingType(DataType) ?? DataType;
            if (value == null && item is DataRowView) value = DBNull.Value;
            else if (value != null && !(value is DBNull) && !t.IsInstanceOfType(value) && value is IConvertible && typeof(IConvertible).IsAssignableFrom(t))
                value = Convert.ChangeType(value, t);
            Descriptor.SetValue(item, value);
        }
    }

    public class CellsCollection : IEnumerable
    {
        readonly UltraGridRow row;
        internal CellsCollection(UltraGridRow row) { this.row = row; }
        public int Count { get { return row.Band.Columns.Count; } }
        public UltraGridCell this[int index] { get { return row.Cell(row.Band.Columns[index]); } }
        public UltraGridCell this[string key] { get { var c = row.Band.Columns[key]; if (c == null) throw new ArgumentException("Key not found: " + key, "key"); return row.Cell(c); } }
        public UltraGridCell this[UltraGridColumn column] { get { return row.Cell(column); } }
        public IEnumerator GetEnumerator() { foreach (UltraGridColumn c in row.Band.Columns) yield return row.Cell(c); }
    }

    public class UltraGridRow : KeyedSubObjectBase
    {
        readonly UltraGridLayout layout;
        readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();
        bool hidden;
        internal readonly object Key;
        internal object Item;
        internal RowUIElement Element;
        internal UltraGridRow(UltraGridLayout layout, object key) { this.layout = layout; Key = key; Cells = new CellsCollection(this); }
        internal UltraGridLayout Layout { get { return layout; } }
        internal UltraGridCell Cell(UltraGridColumn c)
        {
            UltraGridCell cell;
            if (!cells.TryGetValue(c, out cell)) cells[c] = cell = new UltraGridCell(this, c);
            return cell;
        }
        internal void ValueChanged() { NotifyPropChange(PropertyIds.Value); }
        public UltraGridBand Band { get { return layout.Band; } }
        public CellsCollection Cells { get; private set; }
        public override int Index { get { return layout.Rows.Items.IndexOf(this); } }
        public int ListIndex { get; internal set; }
        public object ListObject { get { return Item; } }
        public bool Hidden { get { return hidden; } set { hidden = value; layout.Owner.ViewChanged(null); } }
        public bool Selected
        {
            get { return layout.Selected.Rows.List.Contains(this); }
            set { layout.Select(layout.Selected.Rows, this, value, layout.Override.SelectTypeRow); }
        }
        public bool Activated
        {
            get { return layout.Owner.ActiveRow == this; }
            set { if (value) layout.Owner.ActiveRow = this; else if (Activated) layout.Owner.ActiveRow = null; }
        }
        public bool Activate() { layout.Owner.ActiveRow = this; return Activated; }
        /// <summary>
        /// displayPrompt is ignored and true is always returned, so the row is removed without
        /// asking. The library asks the user to confirm first when displayPrompt is true.
        /// </summary>
        public bool Delete(bool displayPrompt) { layout.Delete(new[] { this }); return true; }
    }

    public class UltraGridCell : SubObjectBase
    {
        Appearance appearance;
        internal CellUIElement Element;
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }
        public UltraGridRow Row { get; private set; }
        public UltraGridColumn Column { get; private set; }
        public UltraGridBand Band { get { return Row.Band; } }
        public object Value
        {
            get { return Column.Get(Row.Item); }
            set { Column.Set(Row.Item, value); Row.ValueChanged(); }
        }
        // The display text (through the column editor's data filter, if any).
        public string Text
        {
            get
            {
                object v = Value;
                if (v is DBNull) v = null;
                if (v != null && Column.Editor != null) v = Column.Editor.Convert(ConversionDirection.EditorToDisplay, v);
                return v == null ? "" : v.ToString();
            }
        }
        /// <summary>
        /// Read-only here and always the column's CellActivation, whereas the library also lets
        /// Activation be set per cell and per row.
        /// </summary>
        public Activation Activation { get { return Column.CellActivation; } }
        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
        public bool Selected
        {
            get { return Row.Layout.Selected.Cells.List.Contains(this); }
            set { var l = Row.Layout; l.Select(l.Selected.Cells, this, value, l.Override.SelectTypeCell); }
        }
        public bool Activated
        {
            get { return Row.Layout.Owner.ActiveCell == this; }
            set { var o = Row.Layout.Owner; if (value) o.ActivateCell(this); else o.DeactivateCell(this); }
        }
    }

    // Grid UI elements: one element object per row, cell and header, so the same spot gives the same element.
    public class RowUIElement : UIElement
    {
        internal RowUIElement(UIElement parent, UltraGridRow row) : base(parent) { Row = row; }
        public UltraGridRow Row { get; private set; }
        internal override object[] Contexts { get { return new object[] { Row, Row.Layout.Rows }; } }
    }
    public class CellUIElement : UIElement
    {
        internal CellUIElement(UIElement parent, UltraGridCell cell) : base(parent) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
        internal override object[] Contexts { get { return new object[] { Cell, Cell.Column }; } }
    }
    public class HeaderUIElement : UIElement
    {
        internal HeaderUIElement(UIElement parent, HeaderBase header) : base(parent) { Header = header; }
        public HeaderBase Header { get; private set; }
        internal override object[] Contexts { get { return new object[] { Header, Header.ColumnOf, Header.ColumnOf.Layout.Rows }; } }
    }

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; private set; }
    }
    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }
    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }
    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }
    public class CancelableCellEventArgs : CancelEventArgs
    {
        public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }
    public class BeforeRowInsertEventArgs : CancelEventArgs { }
    public class BandEventArgs : EventArgs
    {
        public BandEventArgs(UltraGridBand band) { Band = band; }
        public UltraGridBand Band { get; private set; }
    }
    public class BeforeSortChangeEventArgs : CancelEventArgs
    {
        public BeforeSortChangeEventArgs(UltraGridBand band, SortedColumnsCollection columns) { Band = band; SortedColumns = columns; }
        public UltraGridBand Band { get; private set; }
        public SortedColumnsCollection SortedColumns { get; private set; }
    }
    public class AfterSelectChangeEventArgs : EventArgs { }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);
    public delegate void BeforeRowInsertEventHandler(object sender, BeforeRowInsertEventArgs e);
    public delegate void BandEventHandler(object sender, BandEventArgs e);
    public delegate void BeforeSortChangeEventHandler(object sender, BeforeSortChangeEventArgs e);
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
}
