// Stands in for the third-party UI control library: UltraDataSource, an in-memory bindable table (band, columns, rows).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataColumn : KeyedSubObjectBase
    {
        internal UltraDataColumn(string key, Type type) { Key = key; DataType = type; Descriptor = new ColumnDescriptor(this); }
        public Type DataType { get; private set; }
        public object DefaultValue { get; set; }
        public DefaultableBoolean ReadOnly { get; set; }
        internal readonly PropertyDescriptor Descriptor;

        // Lets binders read and write this column of a row.
        class ColumnDescriptor : PropertyDescriptor
        {
            readonly UltraDataColumn column;
            public ColumnDescriptor(UltraDataColumn column) : base(column.Key, null) { this.column = column; }
            public override Type ComponentType { get { return typeof(UltraDataRow); } }
            public override Type PropertyType { get { return column.DataType; } }
            public override bool IsReadOnly { get { return column.ReadOnly == DefaultableBoolean.True; } }
            public override object GetValue(object component) { return ((UltraDataRow)component)[column.Key]; }
            public override void SetValue(object component, object value) { ((UltraDataRow)component)[column.Key] = value; }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return false; }
        }
    }

    public class UltraDataColumnsCollection : IEnumerable
    {
        readonly List<UltraDataColumn> columns = new List<UltraDataColumn>();
        readonly UltraDataSource owner;
        internal UltraDataColumnsCollection(UltraDataSource owner) { this.owner = owner; }
        public int Count { get { return columns.Count; } }
        public UltraDataColumn this[int i] { get { return columns[i]; } }
        public UltraDataColumn this[string key] { get { int i = IndexOf(key); return i < 0 ? null : columns[i]; } }
        public int IndexOf(string key) { return columns.FindIndex(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); }
        public UltraDataColumn Add(string key) { return Add(key, typeof(string)); }
        public UltraDataColumn Add(string key, Type type)
        {
            if (IndexOf(key) >= 0) throw new ArgumentException("A column with key '" + key + "' already exists.", "key");
            var c = new UltraDataColumn(key, type);
            columns.Add(c);
            owner.Rows.ColumnAdded(c);
            return c;
        }
        public IEnumerator GetEnumerator() { return columns.GetEnumerator(); }
    }

    public class UltraDataBand
    {
        internal UltraDataBand(UltraDataSource owner) { Columns = new UltraDataColumnsCollection(owner); }
        public UltraDataColumnsCollection Columns { get; private set; }
    }

    public class UltraDataRow
    {
        readonly Dictionary<UltraDataColumn, object> values = new Dictionary<UltraDataColumn, object>();
        readonly UltraDataSource owner;
        internal UltraDataRow(UltraDataSource owner) { this.owner = owner; }
        public object Tag { get; set; }
        public int Index { get { return owner.Rows.IndexOf(this); } }
        public object this[string key]
        {
            get { var c = Column(key); object v; return values.TryGetValue(c, out v) ? v : c.DefaultValue; }
            set { values[Column(key)] = value; int i = Index; if (i >= 0) owner.Rows.ResetItem(i); }
        }
        UltraDataColumn Column(string key)
        {
            var c = owner.Band.Columns[key];
            if (c == null) throw new ArgumentException("No column with key '" + key + "'.", "key");
            return c;
        }
    }

    public class UltraDataRowsCollection : BindingList<UltraDataRow>, ITypedList
    {
        readonly UltraDataSource owner;
        internal UltraDataRowsCollection(UltraDataSource owner) { this.owner = owner; }
        /// <summary>
        /// The raiseNotifications argument is ignored in this stub, so adding a row always raises
        /// the BindingList change notification; in Infragistics, passing false keeps bound controls
        /// from being notified.
        /// </summary>
        public UltraDataRow Add(bool raiseNotifications) { var r = new UltraDataRow(owner); Add(r); return r; }
        public UltraDataRow Add(object[] cellValues)
        {
            var cols = owner.Band.Columns;
            if (cellValues.Length > cols.Count) throw new ArgumentException("Specified cell values array contains more elements than the number of columns in the band.");
            var r = new UltraDataRow(owner);
            for (int i = 0; i < cellValues.Length; i++) r[cols[i].Key] = cellValues[i];
            Add(r);
            return r;
        }
        public UltraDataRow Insert(int index) { var r = new UltraDataRow(owner); Insert(index, r); return r; }
        /// <summary>
        /// Both this overload and the next one ignore raiseNotifications and always notify through
        /// BindingList, unlike Infragistics, where false suppresses notifications to bound
        /// controls.
        /// </summary>
        public void Remove(UltraDataRow row, bool raiseNotifications) { Remove(row); }
        public void RemoveAt(int index, bool raiseNotifications) { RemoveAt(index); }
        internal void ColumnAdded(UltraDataColumn c) { OnListChanged(new ListChangedEventArgs(ListChangedType.PropertyDescriptorAdded, c.Descriptor)); }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            var list = new List<PropertyDescriptor>();
            foreach (UltraDataColumn c in owner.Band.Columns) list.Add(c.Descriptor);
            return new PropertyDescriptorCollection(list.ToArray());
        }
        public string GetListName(PropertyDescriptor[] listAccessors) { return ""; }
    }

    public class UltraDataSource : Component, IListSource
    {
        public UltraDataSource() { Rows = new UltraDataRowsCollection(this); Band = new UltraDataBand(this); }
        public UltraDataBand Band { get; private set; }
        public UltraDataRowsCollection Rows { get; private set; }
        bool IListSource.ContainsListCollection { get { return false; } }
        IList IListSource.GetList() { return Rows; }
    }
}
