using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;


namespace Elvizo.IXNEDEX.Controls {

	/// <summary>
	/// Grid-based list box: each row holds an image and a display string, and the row Tag keeps the
	/// original object.
	/// </summary>
	[Designer(typeof(ImageListBoxDesigner)), ToolboxBitmap(typeof(ListBox))]
	public class ImageListBox : Grid {
		private const string IMAGE = "Image";
		private const string DISPLAYMEMBER = "DisplayMember";

		private IList dataSource;
		private UltraDataSource ds;
		private SortOrder sortOrder;
        private SelectType selectTypeRow;
        
		public event ItemSelectedEventHandler ItemSelected;

		public ImageListBox() {
            selectTypeRow = SelectType.Single;
			// Grid layout and event wiring are skipped when hosted in the designer.
			if (!DesignMode) {  //only load if not in designer environment
                base.Text = ""; //removes column header text if set in design mode.
                base.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
				base.DisplayLayout.Bands[0].ColHeadersVisible = false;
				base.DisplayLayout.MaxRowScrollRegions = 1;
				base.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
                base.DisplayLayout.Override.SelectTypeRow = selectTypeRow;                
				base.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False; //don't allow deletes through UI
				base.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
				base.DisplayLayout.Override.TipStyleScroll = TipStyle.Hide;
				base.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.None;
				base.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.None;
                base.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect; //default setting when the grid loads.
                base.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
				

				//Attach events
				base.AfterSelectChange += new AfterSelectChangeEventHandler(Base_AfterSelectChange);
				this.MouseUp += new MouseEventHandler(Base_MouseUp);
				this.KeyUp += new KeyEventHandler(Base_KeyUp);
				
						
				base.InitializeRow +=new InitializeRowEventHandler(Base_InitializeRow);
			}
		}
        
		/// <summary>
		/// Returns an Array of Items in the list
		/// </summary>
		[Description("Returns an Array of Items in the list")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object[] Items {
			get {
				// Rows are read in grid order, and ListIndex maps each back to its data row so
				// sorting does not mix up Tags.
				object[] _Items  = new object[base.Rows.Count];
				for(int i=0; i < base.Rows.Count; i++) {
					_Items[i] = ds.Rows[base.Rows[i].ListIndex].Tag;                		
				}
				return _Items;			
			}//end get
		}//end items

		/// <summary>
		/// Gets or sets the currently selected item in the ListBox.
		/// </summary>
		[Description("Gets or sets the currently selected item in the ListBox.")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Collections.IList DataSource {
			get {return dataSource;}
			// Setting the source replaces every item; the list is copied in at that moment and
			// later changes to it are not reflected.
			set {
				dataSource = value;
				Clear();
				LoadFromDataSource();
			}
		}//end datasource

		/// <summary>
		/// Gets or sets the currently selected item in the ListBox.
		/// </summary>
		[Description("Gets or sets the currently selected item in the ListBox.")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SelectedItem {
			get {
                // Looks up the data row by ListIndex, so sorting the grid does not mix up objects.
                return ((base.Selected.Rows.Count > 0)  ? ds.Rows[base.Selected.Rows[0].ListIndex].Tag: null);              
			}
			set {
				// Matched by display string, so the first row with equal text wins; a null value
				// throws.
				for(int i=0; i < base.Rows.Count; i++) {
					if (base.Rows[i].Cells[DISPLAYMEMBER].Value.ToString() == value.ToString()) {
						base.ActiveRow = base.Rows[i];
                        base.Rows[i].Selected = true;
						break;
					}
				}
			}
		}//end SelectedItem

		/// <summary>
		/// Gets or sets the zero-based index of the currently selected item in a ListBox. 
		/// </summary>
		[Description("Gets or sets the zero-based index of the currently selected item in a ListBox.")]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedIndex {
			get {
                return ((base.Selected.Rows.Count > 0) ? base.Selected.Rows[0].Index: -1);               
			}
			set {				
				// A negative index clears the selection; otherwise only the upper bound is checked.
				if (value < 0) {
					ClearSelected();
				}
				else if (value <= base.Rows.Count - 1) {
					base.ActiveRow = base.Rows[value];
                    base.Rows[value].Selected = true;
				}	
			}
		}//end SelectedItem

		/// <summary>
		/// Returns number of items in the list.
		/// </summary>
		[Description("Returns number of items in the list.")]
		[Browsable(false)]
		public int ItemCount {
			get {
				return base.Rows.Count;
			}//end get
		}//end ItemCount

		[Browsable(false)]
		new public string Text {
			//prevent users from setting property in the designer
			get {
				// Always empty so no header text can be set on the grid.
				return "";
			}	
		}//end text

		[Browsable(false)]
		public override bool DisplayGridLines {
			//prevent users from changing property in the designer
			get {
				// Grid lines are always off and the setter does nothing, so the control keeps a
				// list-box look.
				return false;
			}
			set {}
		}//end DisplayGridLines

		/// <summary>
		/// Determines if and how rows are selected
		/// </summary>
        [Description("Determines if and how rows are selected")]
        [Category("Behavior"), DefaultValue(SelectType.Single)]
		public SelectType SelectionMode {
			get {
                return this.selectTypeRow;
			}//end get
			set {
                // Stored as well as applied, so the getter returns the value even before a layout
                // exists.
                this.selectTypeRow = value;
				this.DisplayLayout.Override.SelectTypeRow = value;
			}//end set
		}//end selecttypeRow


		/// <summary>
		/// Returns number of Selected Items in the ListBox. This property is read-only at runtime. 
		/// </summary>
		[Description("Returns number of Selected Items in the ListBox. This property is read-only at runtime.")]
		[Browsable(false)]
		public int SelectedItemsCount {
			get {
				return base.Selected.Rows.Count;                
			}//end get
		}//end SelectedItemsCount

		/// <summary>
		/// Returns collection that contains the zero-based indexes of all currently selected items.
		/// </summary>
		[Description("Returns collection that contains the zero-based indexes of all currently selected items.")]
		[Browsable(false)]
		public int[] SelectedItemsIndices {
			get {
                int[] _SelectedIndices = new int[base.Selected.Rows.Count];
                for(int i=0; i < base.Selected.Rows.Count; i++) {
                    _SelectedIndices[i] = base.Selected.Rows[i].Index;
				}
				return _SelectedIndices;			
			}//end get
		}//end SelectedItemsIndices

		/// <summary>
		/// Returns collection of string containing values for all selected items.
		/// </summary>
		[Description("Returns collection of string containing values for all selected items.")]
		[Browsable(false)]
		public object[] SelectedItems {
			get {
                object[] _Items = new object[base.Selected.Rows.Count];
                for(int i=0; i < base.Selected.Rows.Count; i++) {
                    _Items[i] = ds.Rows[base.Selected.Rows[i].ListIndex].Tag;
                }
                return _Items;			
			}//end get
		}//end SelectedItemsIndices

		/// <summary>
		/// Sort the items in the list alpha.
		/// </summary>
		[Description("Sort the items in the list alpha.")]
		public void Sort(SortOrder Order) {
			// The order is kept even with no data, so CreateDataSource and AddItem can apply it
			// later.
			sortOrder = Order;
			if (ds != null) {
				if (Order == SortOrder.Descending) {
					base.DisplayLayout.Bands[0].Columns[DISPLAYMEMBER].SortIndicator = SortIndicator.Descending;					
                }
				else if (Order == SortOrder.None) {
					base.DisplayLayout.Bands[0].SortedColumns.Clear(); //clear sorting
				}
				else {
					base.DisplayLayout.Bands[0].Columns[DISPLAYMEMBER].SortIndicator = SortIndicator.Ascending;
				}
			}	
		}//end sort

		/// <summary>
		/// Returns a value indicating whether the specified item is selected.
		/// </summary>
		[Description("Returns a value indicating whether the specified item is selected.")]
		public bool GetSelected(int Index) {
			bool _Selected = false;
			if (Index <= base.Rows.Count - 1) {
				_Selected = base.Rows[Index].Selected;
			}	
            return _Selected;
		}//end GetSelected

		/// <summary>
		/// Selects or clears the selection for the specified item in a ListBox.
		/// </summary>
		[Description("Selects or clears the selection for the specified item in a ListBox.")]
		public void SetSelected(int Index, bool Value) {
			if (Index <= base.Rows.Count - 1) {
				base.ActiveRow = base.Rows[Index];
                base.Rows[Index].Selected = Value;
			}	
		}//end SetSelected

		/// <summary>
		/// Selects the specified item using zero-based index in a ListBox.
		/// </summary>
		[Description("Selects the specified item using zero-based index in a ListBox.")]
        [Obsolete("This method is obsolete use SetSlected instead.",false)]
		public void SelectItem(int Index) {
			if (Index <= base.Rows.Count - 1) {
				base.ActiveRow = base.Rows[Index];
                base.Rows[Index].Selected = true;
			}	
		}//end SetSelected

		/// <summary>
		/// Clears the selection for specified item using zero-based index in a ListBox.
		/// </summary>
		[Description("Clears the selection for specified item using zero-based index in a ListBox.")]
        [Obsolete("This method is obsolete use SetSlected instead.", false)]
		public void UnSelectItem(int Index) {
			if (Index <= base.Rows.Count - 1) {
                base.Rows[Index].Selected = false;
			}	
		}//end SetSelected

		/// <summary>
		/// Removes an item from the list.
		/// </summary>
		[Description("Removes an item from the list.")]
		public void DeleteItem(int Index) {
			if (Index <= base.Rows.Count - 1) {
				base.Rows[Index].Delete(false);
			}
		}//end deleteItem
		
		/// <summary>
		/// Returns a value indicating whether the specified item is shown.
		/// </summary>
		[Description("Returns a value indicating whether the specified item is shown.")]
		public bool ShowState(int Index) {
			// Returns true when the row is hidden, despite the name, and false for an index out of
			// range.
			return (Index <= base.Rows.Count - 1 && base.Rows[Index].Hidden);
		}//end ShowState

		/// <summary>
		/// Hides an item using zero-based index.
		/// </summary>
		[Description("Hides an item using zero-based index.")]
		public void HideItem(int Index) {
			if (Index <= base.Rows.Count - 1) {
				// Deselects first so a hidden row cannot stay in the selection.
				SetSelected(Index, false);
				base.Rows[Index].Hidden = true;
			}
		}//end HideItem

		/// <summary>
		/// Shows an item using zero-based index.
		/// </summary>
		[Description("Shows an item using zero-based index.")]
		public void ShowItem(int Index) {
			if (Index <= base.Rows.Count - 1) {
				base.Rows[Index].Hidden = false;
			}
		}//end HideItem
		
		/// <summary>
		/// Shows all hidden items.
		/// </summary>
		[Description("Shows all hidden items.")]
		public void ShowAllHiddenItems() {
			for(int i=0; i < ItemCount; i++) {
				if(base.Rows[i].Hidden) {
					base.Rows[i].Hidden = false;
				}
			}
		}//end HideItem

		/// <summary>
		/// Adds an item to the end of the list.
		/// </summary>
		[Description("Adds an item to the end of the list.")]
		public void AddItem(object Item) {
			AddItem(null, Item);		
		}//end AddItem

		/// <summary>
		/// Adds an item to the end of the list.
		/// </summary>
		[Description("Adds an item to the end of the list.")]
		public void AddItem(Image ItemImage, object Item) {                        
			// The data source is created lazily on the first add, and again after Clear.
			if (ds == null) {
				CreateDataSource();													
			}
			UltraDataRow Row = ds.Rows.Add(false);			
			Row[DISPLAYMEMBER] = Item.ToString();
			Row.Tag = Item;              
			// Item must not be null because ToString is called on it to get the display text.
			Row[IMAGE] = ItemImage;
			//keep sorted if needed.
			if (sortOrder != SortOrder.None) {
				Sort(sortOrder);
			}
		}
		
		/// <summary>
		/// Adds an item to at the specified location.
		/// </summary>
		[Description("Adds an item to at the specified location.")]
		public void InsertItem(int Index, object Item) {
			InsertItem(Index, null, Item);		
		}//end InsertItem

		/// <summary>
		/// Adds an item to at the specified location.
		/// </summary>
		[Description("Adds an item to at the specified location.")]
		public void InsertItem(int Index, Image ItemImage, object Item) {

            if (ds == null) {
				CreateDataSource();													
			}
			// Sorting is removed, otherwise the grid would reorder the row and it would not stay
			// at Index.
			base.DisplayLayout.Bands[0].SortedColumns.Clear(); //clear sorting		
		

			UltraDataRow Row = ds.Rows.Insert(Index);			
			Row[DISPLAYMEMBER] = Item.ToString();
			Row.Tag = Item;       			
			Row[IMAGE] = ItemImage;
		}//end InsertItem
		
		/// <summary>
		/// Removes all items from the list and clears datasource.
		/// </summary>
		[Description("Removes all items from the list and clears datasource.")]
		public void Clear() {
			// The data source is dropped completely, so the next add builds fresh columns and
			// layout.
			if (ds != null) {
				ds.Rows.Clear();
				base.DataSource = null;
				ds = null;
			}
		}//end clear

		/// <summary>
		/// Returns item's Display string at the specified index.
		/// </summary>
		[Description("Returns item's Display string at the specified index.")]
		public string Item(int Index) {
			return base.Rows[Index].Cells[DISPLAYMEMBER].Value.ToString();
		}//end item
		
		/// <summary>
		/// Moves the current selected item down in the list.
		/// </summary>
		[Description("Moves the current selected item down in the list.")]
		public void MoveSelectedItemDown() {            
            int[] SelectedItems = this.SelectedItemsIndices;            
			// The first selected row is moved only if it is not already last; e.g. rows 0..4 with
			// 2 selected moves it to 3.
			if (SelectedItems.Length != 0  && (SelectedItems[0] < ItemCount - 1) ) {
				UltraDataRow OldRow = ds.Rows[SelectedItems[0]];
	            object oldObj = OldRow.Tag;
				Image img = (Image)OldRow[IMAGE];            
				// Removing then inserting rebuilds the row, so the Tag, text and image are copied
				// out first.
				ds.Rows.RemoveAt(SelectedItems[0]);

				UltraDataRow NewRow  = ds.Rows.Insert(SelectedItems[0] + 1);			
				NewRow.Tag = oldObj;
				NewRow[DISPLAYMEMBER] = oldObj.ToString();
				NewRow[IMAGE] = img;
				SetSelected(SelectedItems[0]+1, true);
			}
		}//end movedown

		/// <summary>
		/// Moves the current selected item up in the list.
		/// </summary>
		[Description("Moves the current selected item up in the list.")]
		public void MoveSelectedItemUp() {
            int[] SelectedItems = this.SelectedItemsIndices; 
            // Does nothing when the first selected row is already at the top.
            if (SelectedItems.Length != 0 && SelectedItems[0] > 0) {
				UltraDataRow OldRow = ds.Rows[SelectedItems[0]];
	            object oldObj = OldRow.Tag;
				Image img = (Image)OldRow[IMAGE];            
				ds.Rows.RemoveAt(SelectedItems[0]);

				UltraDataRow NewRow  = ds.Rows.Insert(SelectedItems[0] - 1);			
				NewRow[DISPLAYMEMBER] = oldObj.ToString();   
				NewRow.Tag = oldObj;
				NewRow[IMAGE] = img ;
				SetSelected(SelectedItems[0] - 1, true);
			}
		}//end moveup

		/// <summary>
		/// Removes all selected items from the list.
		/// </summary>
		[Description("Removes all selected items from the list.")]
		public void DeleteSelectedItems() {
			// Passing false skips the delete confirmation prompt.
			base.DeleteSelectedRows(false);
		}//end deletelecteditems
		
		/// <summary>
		/// Clears all selected items.
		/// </summary>
		[Description("Clears all selected items.")]
		public void ClearSelected() {
			
			// The indices are copied into an array first, so deselecting does not change the
			// collection being looped over.
			foreach (int Index in SelectedItemsIndices) {							
                base.Rows[Index].Selected = false;
			}			
		}//end CleatSelected
		#region Private Stuff
		private void LoadFromDataSource() {
			// A null dataSource loads nothing; each entry is added without an image.
			for(int i=0; dataSource != null && i < dataSource.Count; i++) {
				object obj = dataSource[i];
				AddItem(obj);
			}				
		}//end load...

        private void CreateDataSource() {
            ds = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
			// Both columns are read-only so cells cannot be edited through the grid.
			ds.Band.Columns.Add(IMAGE, typeof(System.Drawing.Bitmap));
			ds.Band.Columns[IMAGE].ReadOnly = DefaultableBoolean.True;
			ds.Band.Columns.Add(DISPLAYMEMBER, typeof(string));
            ds.Band.Columns[DISPLAYMEMBER].ReadOnly = DefaultableBoolean.True;
            
			base.DataSource = ds;
			Infragistics.Win.EmbeddableImageRenderer Ir = new Infragistics.Win.EmbeddableImageRenderer();
			// The image column is 16 pixels wide, meant for small icons.
			base.DisplayLayout.Bands[0].Columns[IMAGE].Width = 16;
			Ir.BorderShadowDepth = 0;
			base.DisplayLayout.Bands[0].Columns[IMAGE].Editor = Ir;							
			base.DisplayLayout.Bands[0].ColHeadersVisible = false;
			//keep sorted if set
			if (sortOrder != SortOrder.None) {
				Sort(sortOrder);
			}	
        }//end..

		#endregion

		#region Events

		private void Base_InitializeRow(object sender, InitializeRowEventArgs e) {
		}//InitializeRow

		private void Base_AfterSelectChange(object sender, AfterSelectChangeEventArgs e) {
			//need to check if they clicked on a blank item in the list
            if (base.Selected.Rows.Count > 0) {
				ItemSelectedEventArgs Evt = new ItemSelectedEventArgs(base.ActiveRow.Index);
				if (ItemSelected != null) {
					ItemSelected(this, Evt);
				}
			}

		}//end.

		private void Base_MouseUp(object sender, MouseEventArgs e) {
		}//end MouseUp

		private void Base_KeyUp(object sender, KeyEventArgs e) {
		
		}
		#endregion

	}//end class
}//end namespace
