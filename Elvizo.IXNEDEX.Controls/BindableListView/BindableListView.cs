using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;
using System.ComponentModel;

namespace Elvizo.IXNEDEX.Controls.BindableListView
{
    public partial class BindableListView : ListView
    {
        object dataSourceObj;

        /// <summary>
        /// Initializes a new instance of the <see cref="BindableListView"/> class.
        /// </summary>
        public BindableListView()
            : base()
        {
            // Columns and sub-items are shown only in Details view.
            this.View = View.Details;
        }

        /// <summary>
        /// Gets or sets the datasource.
        /// The datasource is used to fill the items of this control.
        /// </summary>
        public object DataSource
        {
            get { return dataSourceObj; }
            set
            {
                if (dataSourceObj is INotifyCollectionChanged)
                {
                    ((INotifyCollectionChanged)dataSourceObj).CollectionChanged -= new NotifyCollectionChangedEventHandler(ObservableCollectionChanged);
                }
                dataSourceObj = value;
                // Every assignment rebinds, even when the same object is assigned again.
                BindControl();
            }
        }
        
        #region Implementation

        /// <summary>
        /// Filling the items of the control from the data source
        /// </summary>
        private void BindControl()
        {
            // A null source empties the list. A source that is neither null nor an IList leaves
            // the current items in place.
            if (dataSourceObj  == null)
            {
                BeginUpdate();
                Items.Clear();
                EndUpdate();
            }
            else if (dataSourceObj  is IList)
            {
                BeginUpdate();
                Items.Clear();
                AddItems(dataSourceObj  as IList);
                EndUpdate();
            }
            
            // The handler is removed before it is added, so assigning the same collection twice
            // leaves one subscription, not two.
            if ((dataSourceObj  != null) && (dataSourceObj  is INotifyCollectionChanged))
            {
                ((INotifyCollectionChanged)this.dataSourceObj).CollectionChanged -= new NotifyCollectionChangedEventHandler(ObservableCollectionChanged);
                ((INotifyCollectionChanged)this.dataSourceObj).CollectionChanged += new NotifyCollectionChangedEventHandler(ObservableCollectionChanged);
            }
        }

        /// <summary>
        /// Collection changed handling if the data source is collection 
        /// </summary>
        private void ObservableCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            BeginUpdate();
            // Add, Remove, Replace and Reset are applied here. Any other action leaves the items as they are.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                AddItems(e.NewItems);
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                DeleteItems(e.OldItems);
            }
            else if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                DeleteItems(e.OldItems);
                AddItems(e.NewItems);
            }
            else if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                Items.Clear();
                if (dataSourceObj is IList)
                {
                    AddItems(dataSourceObj as IList);
                }
            }
            EndUpdate();
        }

        private void DeleteItems(IList items)
        {
            foreach (var item in items)
            {
                for (var i = 0; i < Items.Count; i++)
                {
                    // Rows are matched by reference, not by Equals. One row is removed for each
                    // old item, so an object shown twice and removed once keeps one row.
                    if (Items[i].Tag == item)
                    {
                        this.Items.Remove(Items[i]);
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Filling the items of the control from the data source
        /// For each column the property named by the column's member is queried on the objects in the source collection;
        /// the first column sets the item text,
        /// the other columns are filled in as sub-items in the order of the columns
        /// </summary>
        private void AddItems(IList items)
        {
             foreach (var item in items)
            {
                AddItem (item);
            }
        }

        private void AddItem(object element)
        {
            ListViewItem lvItem = null;

            // Every column must be a BindableColumnHeader, or the cast in this loop throws. With
            // no columns no row is added, but the element is still subscribed below.
            foreach (BindableColumnHeader head in this.Columns)
            {
                // Null when the property is missing or its value is null.
                var text = ReflectionHelper.GetProperty(element, head.Member);
                if (lvItem == null)
                {
                    lvItem = new ListViewItem() { Tag = element, Text = text };
                }
                else
                {
                    lvItem.SubItems.Add(text);
                }
            }
            if (lvItem != null)
            {
                this.Items.Add(lvItem);
            }

            // Checking if the object is PropertyChanged, then registering for the event
            var propertyChangeElement = element as INotifyPropertyChanged;
            if (propertyChangeElement != null)
            {
                // Subscribed once per AddItem call, so an element added twice gets the handler
                // twice.
                propertyChangeElement.PropertyChanged += new PropertyChangedEventHandler(ItemPropertyChanged);
            }
        }

        #region ItemPropertyChanged

        /// <summary>
        /// Modify the item in the list by the property
        /// </summary>
        private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var item = FindItem(sender);
            if (item == null)
            {
                return;
            }
            // The column index equals the sub-item index, and sub-item 0 is the item text. This
            // assumes the row has as many sub-items as there are columns, which holds only if no
            // columns were added after the row was built.
            int i = 0;
            foreach (BindableColumnHeader head in this.Columns)
            {
                if (head.Member == e.PropertyName)
                {
                    var text = ReflectionHelper.GetProperty(sender, head.Member);
                    if (i == 0)
                    {
                        item.Text = text;
                    }
                    else
                    {
                        item.SubItems[i].Text = text;
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// Find the ListViewItem by Tag
        /// </summary>
        private ListViewItem FindItem(object itemTag)
        {
            for (var i = 0; i < this.Items.Count; i++)
            {
                // Returns the first row whose Tag is the same object.
                if (Items[i].Tag == itemTag)
                {
                    return Items[i];
                }
            }
            return null;
        }
        #endregion

        #endregion
    }

    public class BindableColumnHeader : ColumnHeader
    {
        /// <summary>
        /// Gets or sets the binded member name.
        /// </summary>
        public string Member { get; set; }
    }

    public class ListViewColumnSorter : IComparer
    {
        private int ColumnToSort;
        private SortOrder OrderOfSort;
        private CaseInsensitiveComparer ObjectCompare;

        /// <summary>
        /// This class is an implementation of the 'IComparer' interface.
        /// </summary>
        public ListViewColumnSorter()
        {
            // Starts on the first column with SortOrder.None, so Compare reports every pair as
            // equal until Order is set.
            ColumnToSort = 0;
            OrderOfSort = SortOrder.None;
            ObjectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
        /// </summary>
        /// <param name="x">First object to be compared</param>
        /// <param name="y">Second object to be compared</param>
        /// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'</returns>
        public int Compare(object x, object y)
        {
            int compareResult;
            ListViewItem listviewX, listviewY;

            // Cast the objects to be compared to ListViewItem objects
            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;

            // Compare the two items
            compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);

            // Calculate correct return value based on object comparison
            if (OrderOfSort == SortOrder.Ascending)
            {
                // Ascending sort is selected, return normal result of compare operation
                return compareResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                // Descending sort is selected, return negative result of compare operation
                return (-compareResult);
            }
            else
            {
                // Return '0' to indicate they are equal
                return 0;
            }
        }

        /// <summary>
        /// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
        /// </summary>
        public int SortColumn
        {
            get
            {
                return ColumnToSort;
            }
            set
            {
                // Not range-checked. The value must be below the sub-item count of every item, or
                // Compare throws.
                ColumnToSort = value;
            }
        }

        /// <summary>
        /// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
        /// </summary>
        public SortOrder Order
        {
            get
            {
                return OrderOfSort;
            }
            set
            {
                OrderOfSort = value;
            }
        }
    }
}
