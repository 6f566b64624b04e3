using System.Drawing;
using System;
using System.ComponentModel;
using System.Collections;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Elvizo.IXNEDEX.Controls.Properties;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>

    /// Displays a list of items called list entrie. The user can select one or more items in the list.

    /// </summary>

    /// <remarks>

    /// You use the <b>ListBox</b> control to create a list of items for the user to choose from. This control can let you select more than one item.

    /// Things you can do:<br/>

    /// <list type="bullet">

    /// <item>Determine which item is currently focused with <see cref="ListBox.SelectedItem"/> and <see cref="ListBox.SelectedIndex"/> properties.</item>

    /// <item>Determine which items are selected with the <see cref="ListBox.SelectedItems"/>, <see cref="ListBox.SelectedIndex"/> and <see cref="ListBox.SelectedItemsCount"/> properties.</item>

    /// <item>Determine which items are checked with the <see cref="ListBox.CheckedItemsIndices"/> and <see cref="ListBox.CheckedItems"  /> properties.</item>

    /// <item>Get and Set selected items information with the methods <see cref="ListBox.GetSelected"/>, <see cref="ListBox.SetSelected"/></item>

    /// <item>Get and Set checked items information with the methods <see cref="ListBox.GetItemChecked"/>, <see cref="ListBox.SetItemChecked"/></item>

    /// <item>Get and Set hide items information with the methods <see cref="ListBox.ShowState"/>, <see cref="ListBox.HideItem"/>, <see cref="ListBox.ShowItem"/> and <see cref="ListBox.ShowAllHiddenItems"/></item>

    /// <item>Determine the items in the ListBox using the <see cref="ListBox.Items"/> property.</item>

    /// <item>Clear all selected items from the List using <see cref="ListBox.ClearSelected()"/></item>

    /// <item>Clear all items from the List using <see cref="ListBox.Clear()"/></item>

    /// </list>

    /// </remarks>

	[Designer(typeof(ListBoxDesigner))]
	[ToolboxBitmap(typeof(System.Windows.Forms.ListBox))]
	public class ListBox : Grid
	{
		/// <summary>
		/// Column key of the hidden or checkbox column that stores each item's check state, and
		/// also the key matched in mouse handling to tell a checkbox click from a text click.
		/// </summary>
		const String BOOLEAN = "Boolean";
		/// <summary>
		/// Column key holding each item's ToString() text; sorting, SelectedItem matching and
		/// Item() all read this column rather than the stored object.
		/// </summary>
		const String DISPLAYMEMBER = "DisplayMember";

		bool checkBoxes = false;
		bool readOnly = false;

		/// <summary>Initializes a new instance of the <see cref="ListBox"/> class.</summary>

		public ListBox()
		{
			// Layout setup and handler wiring are skipped while DesignMode is true, so the
			// designer surface gets the plain Grid defaults and no click or key handlers.
			if (!DesignMode)
			{
				base.Text = "";
				this.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
				this.DisplayLayout.Bands[0].ColHeadersVisible = false;
				this.DisplayLayout.MaxRowScrollRegions = 1;
				this.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
				// Pushes the SelectionMode default into the grid layout so the first rows honour
				// it before anyone sets the property.
				this.DisplayLayout.Override.SelectTypeRow = SelectionMode;
				this.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
				this.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
				this.DisplayLayout.Override.TipStyleScroll = TipStyle.Hide;
				this.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
				this.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
				// Clicking a cell enters edit mode, which lets the checkbox cell take the value
				// change made in Base_MouseUp.
				this.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
				this.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
				this.AfterSelectChange += new AfterSelectChangeEventHandler(Base_AfterSelectChange);
				this.MouseDown += new System.Windows.Forms.MouseEventHandler(Base_MouseDown);
				this.MouseUp += new System.Windows.Forms.MouseEventHandler(Base_MouseUp);
				this.KeyUp += new System.Windows.Forms.KeyEventHandler(Base_KeyUp);
			}
		}

		SelectType selectTypeRow = SelectType.Single;
		/// <summary>
		/// The list last assigned through DataSource; it is only read when loading, so later
		/// changes to it never reach the grid.
		/// </summary>
		private System.Collections.IList dataSource;
		/// <summary>
		/// Backing store for the rows, created lazily by CreateDataSource on the first add and
		/// dropped by Clear; it is null while the list has never held items.
		/// </summary>
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ds;
		private System.Windows.Forms.SortOrder sortOrder;
		/// <summary>
		/// Element under the pointer at mouse down; Base_MouseUp toggles a checkbox only when the
		/// release lands on this same element, so a drag that starts on one row and ends on another
		/// toggles nothing.
		/// </summary>
		private UIElement selectedItem;

		/// <summary>Gets collection of items to be added to the list</summary>
		/// <value>Object array</value>
		/// <remarks>Use this property to get items in the list. Use <see cref="ListBox.AddItem"/>, <see cref="ListBox.DataSource"/> and <see cref="ListBox.Items"/> to add items to the list.</remarks>

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Returns an Array of Items in the list")]
		public object[] Items
		{
			get
			{
				// Rows[i].ListIndex maps the displayed, possibly sorted, row back to its data row,
				// so the result follows screen order.
				object[] _items = new object[this.Rows.Count];
				for (int i = 0; i < this.Rows.Count; i++)
				{
					_items[i] = this.ds.Rows[this.Rows[i].ListIndex].Tag;
				}

				return _items;
			}
		}

		/// <summary>Gets or sets the currently selected item in the <see cref="ListBox"/>.</summary>
		/// <value><see cref="System.Collections.IList"/></value>
		/// <remarks>
		/// A <see cref="System.Collections.IList"/> that represents the currently selected item in the <b>ListBox</b>. The default is null.
		/// 
		///  An exception is thrown if you attempt to set the data source to a type that doesn't implement the <see cref="System.Collections.IList"></see> interface.
		/// 
		/// <note type="note">
		/// When you bind to an <see cref="System.Collections.IList"></see> type, changes to underlying data aren't reflected in the <see cref="ListBox"/>.
		/// </note>
		/// 
		/// DataSource works with data-bound objects that implement the <see cref="System.Collections.IList"></see> interface, such as <see cref="System.Data.DataView"/>, <see cref="System.Collections.ArrayList"/>, or an array.
		///</remarks>

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Gets or sets the currently selected item in the ListBox.")]
		public System.Collections.IList DataSource
		{
			get
			{
				return dataSource;
			}
			set
			{
				// Any items added by hand are discarded: Clear() empties the store and every entry
				// of the new list is then added again, each through AddItem.
				dataSource = value;
				Clear();
				LoadFromDataSource();
			}
		}

		/// <summary>Gets or sets the currently selected item in the <see cref="ListBox"/>.</summary>
		/// <remarks>When you set this property the selection state is not cleared. To clear the selection use:
		/// <code>
		///		this.ListBoxName.ClearSelected();
		/// </code>
		/// </remarks>

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Gets or sets the currently selected item in the ListBox.")]
		public object SelectedItem
		{
			get
			{
				object _selectedItem = null;
				if (this.Selected.Rows.Count > 0)
					_selectedItem = ds.Rows[this.Selected.Rows[0].ListIndex].Tag;
				return _selectedItem;
			}
			set
			{
				// Matches by display text, so the first item whose ToString() equals
				// value.ToString() is picked; a null value throws, and a value with no match
				// changes nothing.
				for (int i = 0; i < this.Rows.Count; i++)
				{
					if (this.Rows[i].Cells[DISPLAYMEMBER].Value.ToString() == value.ToString())
					{
						this.ActiveRow = this.Rows[i];
						this.Rows[i].Selected = true;
						break;
					}
				}
			}
		}

		/// <summary>Gets or sets the zero-based index of the currently selected item in a <see cref="ListBox"/>.</summary>

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Gets or sets the zero-based index of the currently selected item in a ListBox.")]
		public int SelectedIndex
		{
			get
			{
				if (this.Selected.Rows.Count > 0)
					return this.Selected.Rows[0].Index;

				return -1;
			}
			set
			{
				// A negative index clears the selection; otherwise only the upper bound is checked.
				if (value < 0)
					ClearSelected();
				else if (value <= this.Rows.Count - 1)
				{
					this.ActiveRow = this.Rows[value];
					this.Rows[value].Selected = true;
				}
			}
		}

		/// <summary>Returns number of items in the list.</summary>

		[Browsable(false), Description("Returns number of items in the list.")]
		public int ItemCount
		{
			get { return this.Rows.Count; }
		}

		/// <summary>hides the Text property.</summary>

		[Browsable(false)]
		public new string Text
		{
			get { return string.Empty; }
		}

		/// <summary>Gets or sets a value indicating whether a check box appears next to each item in the <see cref="ListBox"/>.</summary>

		[DefaultValue(false), Description("Indicates whether checkboxes are displayed beside items"), Category("Appearance")]
		public virtual bool CheckBoxes
		{
			get { return checkBoxes; }
			set { checkBoxes = value; }
		}

		/// <summary>Indicates whether the <see cref="ListBox"/> is open for editing.</summary>

		[DefaultValue(false), Description("Gets/Sets whether the control is editable."), Category("Behavior")]
		public virtual bool ReadOnly
		{
			get { return readOnly; }
			set { readOnly = value; }
		}

		/// <summary>Hides the DisplayGrid property.</summary>

		[Browsable(false)]
		public override bool DisplayGridLines
		{
			get { return false; }
			set { ; }
		}

		/// <summary>Gets or sets a value indicating how items in the <see cref="ListBox"/> are selected and the action performed when a selection is made.</summary>

		[DefaultValue(SelectType.Single), Description("Determines if and how rows are selected"), Category("Behavior")]
		public SelectType SelectionMode
		{
			get
			{
				return selectTypeRow;
			}
			set
			{
				selectTypeRow = value;
				this.DisplayLayout.Override.SelectTypeRow = value;
			}
		}

		/// <summary>
		/// Returns number of Selected Items in the ListBox. This property is read-only at runtime.
		/// </summary>

		[Browsable(false), Description("Returns number of Selected Items in the ListBox. This property is read-only at runtime.")]
		public int SelectedItemsCount
		{
			// Counts selected rows.
			get { return this.Selected.Rows.Count; }
		}

		/// <summary>Gets a collection that contains the indices to the currently selected items in the <see cref="ListBox"/>.</summary>

		[Browsable(false), Description("Returns collection that contains the zero-based indexes of all currently selected items.")]
		public int[] SelectedItemsIndices
		{
			get
			{
				int[] indices = new int[this.Selected.Rows.Count];
				for (int i = 0; i < this.Selected.Rows.Count; i++)
				{
					indices[i] = this.Selected.Rows[i].Index;
				}
				return indices;
			}
		}

		/// <summary>Gets a collection that contains the currently selected items in the <see cref="ListBox"/>.</summary>

		[Browsable(false), Description("Returns collection of string containing values for all selected items.")]
		public object[] SelectedItems
		{
			get
			{
				object[] _items = new object[this.Selected.Rows.Count];
				for (int i = 0; i < this.Selected.Rows.Count; i++)
				{
					_items[i] = this.ds.Rows[this.Selected.Rows[i].ListIndex].Tag;
				}
				return _items;
			}
		}

		/// <summary>Gets a collection that contains the indices to the currently checked items in the <see cref="ListBox"/>.</summary>

		[Browsable(false), Description("Returns collection that contains the zero-based indexes of all currently checked items.")]
		public int[] CheckedItemsIndices
		{
			get
			{
				ArrayList indices = new ArrayList();
				// Without checkboxes the result is always an empty array, whatever the stored
				// check values are.
				if (CheckBoxes)
				{
					for (int i = 0; i < this.Rows.Count; i++)
					{
						if ((bool)this.Rows[i].Cells[BOOLEAN].Value)
						{
							indices.Add(i);
						}
					}
				}
				// ToArray with a type gives a real int[], so the cast holds; with nothing checked
				// the array is empty rather than null.
				return (int[])indices.ToArray(typeof(int));
			}
		}

		/// <summary>Gets a collection that contains the currently checked items in the <see cref="ListBox"/>.</summary>

		[Browsable(false), Description("Returns collection of string containing values for all items that are checked.")]
		public object[] CheckedItems
		{
			get
			{
				ArrayList _items = new ArrayList();
				if (CheckBoxes)
				{
					for (int i = 0; i < this.Rows.Count; i++)
					{
						if ((bool)this.Rows[i].Cells[BOOLEAN].Value)
						{
							_items.Add(this.ds.Rows[this.Rows[i].ListIndex].Tag);
						}
					}

				}

				return (object[])_items.ToArray(typeof(object));
			}
		}

		/// <summary>Sort the items in the list alpha.</summary>

		[Description("Sort the items in the list alpha.")]
		public void Sort(System.Windows.Forms.SortOrder Order)
		{
			// The order is remembered even when no store exists yet, so CreateDataSource and
			// AddItem can apply it later.
			this.sortOrder = Order;
			if (ds != null)
			{
				// Any order other than Descending, including None, shows an ascending sort; once
				// set, an indicator is never removed here.
				if (Order == System.Windows.Forms.SortOrder.Descending)
				{
					this.DisplayLayout.Bands[0].Columns[DISPLAYMEMBER].SortIndicator = SortIndicator.Descending;

				}
				else
				{
					this.DisplayLayout.Bands[0].Columns[DISPLAYMEMBER].SortIndicator = SortIndicator.Ascending;
				}
			}
		}

		/// <summary>Returns a value indicating whether the specified item is selected.</summary>

		[Description("Returns a value indicating whether the specified item is selected.")]
		public bool GetSelected(int Index)
		{
			bool result = false;

			if (Index <= this.Rows.Count - 1)
			{
				result = this.Rows[Index].Selected;
			}

			return result;
		}

		/// <summary>Selects or clears the selection for the specified item in a <see cref="ListBox"/>.</summary>

		[Description("Selects or clears the selection for the specified item in a ListBox.")]
		public void SetSelected(int Index, bool Value)
		{
			if (Index <= this.Rows.Count - 1)
			{
				this.ActiveRow = this.Rows[Index];
				this.Rows[Index].Selected = Value;
			}
		}

		/// <summary>This method is obsolete. Use SetSelected instead.</summary>

		[Description("Selects the specified item using zero-based index in a ListBox."), Obsolete("This method is obsolete use SetSelected instead.")]
		public void SelectItem(int Index)
		{
			if (Index <= this.Rows.Count - 1)
			{
				this.ActiveRow = this.Rows[Index];
				this.Rows[Index].Selected = true;
			}
		}

		/// <summary>This method is obsolete. Use SetSelected instead.</summary>

		[Description("Clears the selection for specified item using zero-based index in a ListBox."), Obsolete("This method is obsolete use SetSelected instead.")]
		public void UnSelectItem(int Index)
		{
			if (Index <= this.Rows.Count - 1)
			{
				this.Rows[Index].Selected = false;
			}
		}

		/// <summary>Removes an item from the list.</summary>

		[Description("Removes an item from the list.")]
		public void DeleteItem(int Index)
		{
			if (Index <= this.Rows.Count - 1)
			{
				this.Rows[Index].Delete(false);
			}
		}

		/// <summary>Returns a value indicating whether the specified item is shown.</summary>

		[Description("Returns a value indicating whether the specified item is shown.")]
		public bool ShowState(int Index)
		{
			if (Index <= this.Rows.Count - 1)
			{
				// Returns the Hidden flag, so true means the item is hidden, despite the method's
				// name.
				return this.Rows[Index].Hidden;
			}
			else
			{
				return false;
			}
		}

		/// <summary>Hides an item using zero-based index.</summary>

		[Description("Hides an item using zero-based index.")]
		public void HideItem(int Index)
		{
			if (Index <= this.Rows.Count - 1)
			{
				// The row is deselected before hiding so a hidden item cannot stay among the
				// selected items.
				this.SetSelected(Index, false);
				this.Rows[Index].Hidden = true;
			}
		}

		/// <summary>Shows an item using zero-based index.</summary>

		[Description("Shows an item using zero-based index.")]
		public void ShowItem(int Index)
		{
			if (Index <= this.Rows.Count - 1)
			{
				this.Rows[Index].Hidden = false;
			}
		}

		/// <summary>Shows all hidden items.</summary>

		[Description("Shows all hidden items.")]
		public void ShowAllHiddenItems()
		{
			// ItemCount is read on every pass, which is safe here because showing rows never
			// changes the row count.
			for (int i = 0; i < this.ItemCount; i++)
			{
				if (this.Rows[i].Hidden)
				{
					this.Rows[i].Hidden = false;
				}
			}
		}

		/// <summary>Returns a value indicating the check state at specified zero based index.</summary>

		[Description("Returns a value indicating the check state at specified zero based index.")]
		public bool GetItemChecked(int Index)
		{
			bool result = false;

			if (Index <= this.Rows.Count - 1)
			{
				if (CheckBoxes)
				{
					result = (bool)this.Rows[Index].Cells[BOOLEAN].Value;
				}
			}

			return result;
		}

		/// <summary>Sets the item at the specified index to value.</summary>

		[Description("Sets the item at the specified index to value.")]
		public void SetItemChecked(int Index, bool Value)
		{
			// Both branches do nothing when CheckBoxes is false or the index is past the end.
			if (Value)
			{
				this.CheckItem(Index);
			}
			else
			{
				this.UnCheckItem(Index);
			}
		}

		/// <summary>Sets the item at the specified index to checked. This is obsolete. Use SetItemChecked instead.</summary>

		[Description("Sets the item at the specified index to checked. This is obsolete. Use SetItemChecked instead.")]
		public void CheckItem(int Index)
		{
			if (Index <= this.Rows.Count - 1)
			{
				if (CheckBoxes)
				{
					this.Rows[Index].Cells[BOOLEAN].Value = true;
				}
			}
		}

		/// <summary>Sets the item at the specified index to Un-checked. This is obsolete. Use SetItemChecked instead.</summary>

		[Description("Sets the item at the specified index to Un-checked. This is obsolete. Use SetItemChecked instead.")]
		public void UnCheckItem(int Index)
		{
			if (Index <= this.Rows.Count - 1)
			{
				if (CheckBoxes)
				{
					this.Rows[Index].Cells[BOOLEAN].Value = false;
				}
			}
		}

		/// <summary>Sets all items to checked.</summary>

		[Description("Sets all items to checked.")]
		public void CheckAllItems()
		{
			if (CheckBoxes)
			{
				for (int i = 0; i < this.ItemCount; i++)
				{
					this.CheckItem(i);
				}
			}
		}

		/// <summary>Sets all items to un-checked.</summary>

		[Description("Sets all items to un-checked.")]
		public void UnCheckAllItems()
		{
			if (CheckBoxes)
			{
				for (int i = 0; i < this.ItemCount; i++)
				{
					this.UnCheckItem(i);
				}
			}
		}

		/// <summary>Adds an item to the end of the list.</summary>

		[Description("Adds an item to the end of the list.")]
		public void AddItem(object Item)
		{
			this.AddItem(false, Item);
		}

		/// <summary>Adds an item to the end of the list.</summary>

		[Description("Adds an item to the end of the list.")]
		public void AddItem(bool CheckState, object Item)
		{
			if (this.ds == null)
			{
				this.CreateDataSource();
			}

			// Adds the row with its events off; the columns are then filled one by one, with Tag
			// keeping the original object and the text column holding its ToString().
			UltraDataRow row = this.ds.Rows.Add(false);
			row[DISPLAYMEMBER] = Item.ToString();
            row.Tag = Item;
			row[BOOLEAN] = CheckState;

			// Sort is applied again after each add so the new item joins the current order instead
			// of staying at the end.
			if (this.sortOrder != System.Windows.Forms.SortOrder.None)
			{
				this.Sort(this.sortOrder);
			}
		}

		/// <summary>Adds an item to at the specified location.</summary>

		[Description("Adds an item to at the specified location.")]
		public void InsertItem(int Index, object Item)
		{
			this.InsertItem(Index, false, Item);
		}

		/// <summary>Adds an item to at the specified location.</summary>

		[Description("Adds an item to at the specified location.")]
		public void InsertItem(int Index, bool CheckState, object Item)
		{
			if (this.ds == null)
			{
				this.CreateDataSource();
			}

			// Sorting is removed first, since a place given by index only means something in
			// unsorted order; after an insert the list stays unsorted until Sort is called.
			this.DisplayLayout.Bands[0].SortedColumns.Clear();
			UltraDataRow row = this.ds.Rows.Insert(Index);
			row[DISPLAYMEMBER] = Item.ToString();
            row.Tag = Item;            
			row[BOOLEAN] = CheckState;
		}        

		/// <summary>Removes all items from the list and clears datasource.</summary>

		[Description("Removes all items from the list and clears datasource.")]
		public void Clear()
		{
			// Dropping the store and unbinding makes the next AddItem build a fresh store, which
			// also picks up the present CheckBoxes setting.
			if (ds != null)
			{
				ds.Rows.Clear();
				base.DataSource = null;
				ds = null;
			}
		}

		/// <summary>Returns item's Display string at the specified index.</summary>

		[Description("Returns item's Display string at the specified index.")]
		public string Item(int Index)
		{
			// Reads the display column by grid row position; an index out of range throws here,
			// with no bounds check.
			return this.Rows[Index].Cells[DISPLAYMEMBER].Value.ToString();
		}

		/// <summary>Returns value of checkbox at the specified index.</summary>

		[Description("Returns value of checkbox at the specified index.")]
		public bool CheckBoxValue(int Index)
		{
			bool value = false;
			if (CheckBoxes)
			{
				value = (bool)this.Rows[Index].Cells[BOOLEAN].Value;
			}

			return value;
		}        

		/// <summary>Moves the current selected item down in the list.</summary>

		[Description("Moves the current selected item down in the list.")]
		public void MoveSelectedItemDown()
		{
			object _item;
			bool _checked = false;
			int[] _selectedIndices = this.SelectedItemsIndices;
			if (_selectedIndices.Length > 0)
			{
				int _index = _selectedIndices[0];
				if (_index < this.ItemCount - 1)
				{
					// Data rows are looked up by grid index, so moving only lines up with what is
					// on screen when no sort is active.
					UltraDataRow dataRow = this.ds.Rows[_index];
					_item = dataRow.Tag;
					_checked = (bool)dataRow[BOOLEAN];
					// The row is removed and a new one inserted at the next position; Tag, text
					// and check state are copied by hand because the new row starts empty.
					this.ds.Rows.RemoveAt(_index);
					// Going down works because _index is below ItemCount-1, so after removal
					// _index+1 is still at most the new count.
					UltraDataRow row = this.ds.Rows.Insert(_index + 1);
					row.Tag = _item;
					row[DISPLAYMEMBER] = _item.ToString();
					row[BOOLEAN] = _checked;
					// Selects the moved row, but the old selection is not cleared first; with
					// multiple selection both rows can end up selected.
					this.SetSelected(_index + 1, true);
				}
			}
		}

		/// <summary>Moves the current selected item up in the list.</summary>

		[Description("Moves the current selected item up in the list.")]
		public void MoveSelectedItemUp()
		{
			object _item;
			bool _checked = false;
			int[] _selectedIndices = this.SelectedItemsIndices;
			if (_selectedIndices.Length > 0)
			{
				int _index = _selectedIndices[0];
				// Moving up is only possible from index 1 or later; the first item stays where it
				// is.
				if (_index > 0)
				{
					UltraDataRow dataRow = this.ds.Rows[_index];
					_item = dataRow.Tag;
					_checked = (bool)dataRow[BOOLEAN];
					this.ds.Rows.RemoveAt(_index);
					UltraDataRow row = this.ds.Rows.Insert(_index - 1);
					row[DISPLAYMEMBER] = _item.ToString();
					row.Tag = _item;
					row[BOOLEAN] = _checked;
					this.SetSelected(_index - 1, true);
				}
			}
		}

		/// <summary>Removes all selected items from the list.</summary>

		[Description("Removes all selected items from the list.")]
		public void DeleteSelectedItems()
		{
			this.DeleteSelectedRows(false);
		}

		/// <summary>Clears all selected items.</summary>

		[Description("Clears all selected items.")]
		public void ClearSelected()
		{
			// SelectedItemsIndices is copied into an array first, so deselecting inside the loop
			// does not change the sequence being walked.
			foreach (int index in this.SelectedItemsIndices)
			{
				this.Rows[index].Selected = false;
			}
		}

		//Loads items from bound datasource
		private void LoadFromDataSource()
		{
			if (this.dataSource == null)
			{
				return;
			}

			for (int i = 0; i < this.dataSource.Count; i++)
			{
				object _item = this.dataSource[i];
				this.AddItem(_item);
			}
		}

		private void CreateDataSource()
		{
			this.ds = new UltraDataSource();
			this.ds.Band.Columns.Add(BOOLEAN, typeof(bool));
			// The check column is left writable so clicks and key presses can change it, while the
			// text column below is made read-only so the text cannot be edited in place.
			this.ds.Band.Columns[BOOLEAN].ReadOnly = DefaultableBoolean.False;
			this.ds.Band.Columns[BOOLEAN].DefaultValue = false;
			this.ds.Band.Columns.Add(DISPLAYMEMBER, typeof(string));
			this.ds.Band.Columns[DISPLAYMEMBER].ReadOnly = DefaultableBoolean.True;
			base.DataSource = this.ds;
			// CheckBoxes is read only here, when the store is built, so changing it later has no
			// effect until the list is cleared and filled again.
			if (checkBoxes)
			{
				// Example: 10 pixels is just enough for the box, and AutoFitStyle ResizeAllColumns
				// gives the rest of the width to the text column.
				this.DisplayLayout.Bands[0].Columns[BOOLEAN].Width = 10;
				this.DisplayLayout.Bands[0].Columns[BOOLEAN].Style = ColumnStyle.CheckBox;
				this.DisplayLayout.Bands[0].Columns[BOOLEAN].Hidden = false;
			}
			else
			{
				this.DisplayLayout.Bands[0].Columns[BOOLEAN].Hidden = true;
			}

			this.DisplayLayout.Bands[0].ColHeadersVisible = false;

			if (this.sortOrder != System.Windows.Forms.SortOrder.None)
			{
				this.Sort(this.sortOrder);
			}
		}

		#region Event Handling

		private void Base_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
		{
			if (this.Selected.Rows.Count > 0)
			{
				// Reports ActiveRow's index, which can differ from the selected row the check
				// above looked at.
				ItemSelectedEventArgs args = new ItemSelectedEventArgs(this.ActiveRow.Index);
				if (OnItemSelected != null)
				{
					OnItemSelected(this, args);
				}
			}
		}

		private void Base_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			selectedItem = null;
			if (!readOnly)
			{
				// When read-only, selectedItem stays null, so a later mouse up can never match it.
				selectedItem = this.DisplayLayout.UIElement.ElementFromPoint(new System.Drawing.Point(e.X, e.Y));
			}
		}

		private void Base_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (!readOnly)
			{
				UIElement mouseUpElement = this.DisplayLayout.UIElement.ElementFromPoint(new System.Drawing.Point(e.X, e.Y));
				// Requires press and release on one element; this, not a single click event, is
				// what marks a click.
				if (mouseUpElement != null && selectedItem == mouseUpElement)
				{
					UltraGridCell cell = mouseUpElement.GetContext(typeof(UltraGridCell)) as UltraGridCell;
					if (cell != null && cell.Column.Key == BOOLEAN)
					{
						if ((bool)cell.Row.Cells[BOOLEAN].Value)
						{
							cell.Row.Cells[BOOLEAN].Value = false;
						}
						else
						{
							cell.Row.Cells[BOOLEAN].Value = true;
						}

						//Fire OnCheckBoxValueChanged event                    
						if (OnCheckBoxValueChanged != null)
						{
							// The new value is read from the cell's Text and converted, while the
							// keyboard path reads Value; the index sent is ActiveRow's, not
							// necessarily that of the clicked row.
							CheckBoxValueChangedEventArgs args = new CheckBoxValueChangedEventArgs(this.ActiveRow.Index, Convert.ToBoolean(cell.Row.Cells[BOOLEAN].Text));
							OnCheckBoxValueChanged(this, args);
						}
						
					}
				}
			}
		}

		private void Base_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (!readOnly)
			{
				if (CheckBoxes && this.ActiveRow != null)
				{
					// Only a bare Space toggles; with a modifier held, KeyData no longer equals
					// Keys.Space.
					if (e.KeyData == System.Windows.Forms.Keys.Space)
					{
						if (!(bool)this.Rows[this.ActiveRow.Index].Cells[BOOLEAN].Value)
						{
							this.Rows[this.ActiveRow.Index].Cells[BOOLEAN].Value = true;
						}
						else
						{
							this.Rows[this.ActiveRow.Index].Cells[BOOLEAN].Value = false;
						}

						//Fire OnCheckBoxValueChanged event

						if (OnCheckBoxValueChanged != null)
						{
							CheckBoxValueChangedEventArgs args = new CheckBoxValueChangedEventArgs(this.ActiveRow.Index, (bool)this.Rows[this.ActiveRow.Index].Cells[BOOLEAN].Value);
							OnCheckBoxValueChanged(this, args);
						}

					}
				}
			}
		}

		#endregion
		#region Events
		
		/// <summary>Occurs when selection changes in the list.</summary>

		public event ItemSelectedEventHandler OnItemSelected;
		/// <summary>Occurs when value of CheckBox changes in the list.</summary>

		public event CheckBoxValueChangedEventHandler OnCheckBoxValueChanged;

		#endregion

	}

	/// <summary>
	/// Component designer for <see cref="ListBox"/> control.
	/// </summary>

	public class ListBoxDesigner : GridDesigner
	{
		#region ListBoxDesigner
		/// <summary>
		/// This method removes the properties that needs to be hidden from the ListBox Designer. See Base class 
		/// for more information.
		/// </summary>

		protected override void PostFilterProperties(IDictionary properties)
		{
			// Removes these two from the designer's property grid so ListBox shows no flat-mode or
			// theme options.
			properties.Remove("FlatMode");
			properties.Remove("SupportThemes");
		}
		#endregion

	}
}
