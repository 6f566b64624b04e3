using System;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// This class is a combo editor that can have checked items.
	/// </summary>
	public class ComboCheckBox : Control
	{
		private UltraTextEditor textEditor;
		private CheckedListBox checkedListBox;
		private System.ComponentModel.Container components = null;
        private List<ComboCheckBoxItem> items = new List<ComboCheckBoxItem>();
        /// <summary>
        /// Checked items in the order they were checked, which is the order the text box lists
        /// them. Only checkedListBox_ItemCheck and LoadItems change it.
        /// </summary>
        private List<ComboCheckBoxItem> checkedItems = new List<ComboCheckBoxItem>();


		/// <summary>
		/// Initializes a new instance of the ComboCheckBox class.
		/// </summary>
		public ComboCheckBox()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            this.checkedListBox = new CheckedListBox();
            this.textEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // checkedListBox
            // 
            this.checkedListBox.CheckOnClick = true;
            this.checkedListBox.FormattingEnabled = true;
            this.checkedListBox.Name = "checkedListBox";
            this.checkedListBox.TabIndex = 1;
            this.checkedListBox.ThreeDCheckBoxes = true;
            this.checkedListBox.Visible = false;
            this.checkedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox_ItemCheck);
            // 
            // textEditor
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            this.textEditor.Appearance = appearance1;
            this.textEditor.AutoSize = true;
            this.textEditor.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            dropDownEditorButton1.Control = this.checkedListBox;
            this.textEditor.ButtonsRight.Add(dropDownEditorButton1);
            this.textEditor.Location = new System.Drawing.Point(0, 0);
            this.textEditor.Name = "textEditor";
            this.textEditor.ReadOnly = true;
            this.textEditor.TabIndex = 0;
            // 
            // ComboCheckBox
            // 
            this.Controls.Add(this.checkedListBox);
            this.Controls.Add(this.textEditor);
            ((System.ComponentModel.ISupportInitialize)(this.textEditor)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Raises the Resize event. 
		/// </summary>
		protected override void OnResize (EventArgs e)
		{
			base.OnResize (e);
			// Keeps the drop-down list and the text box exactly as wide as the control.
			checkedListBox.Width = Width;
			textEditor.Width = Width;
		}


        #region Properties

        /// <summary>
        /// Gets the collection of checked items.
        /// </summary>
        public List<ComboCheckBoxItem> CheckedItems
        {
            get
            {
                return checkedItems;
            }
        }
        /// <summary>
        /// Gets or sets the collection of items.
        /// </summary>
        public List<ComboCheckBoxItem> Items
        {
            set
            {
                // A null list is stored but loads nothing. List box rows must keep the same order
                // as this list, because ItemCheck maps a row back through items[e.Index].
                items = value;
                if (items != null)
                {
                    LoadItems();
                }
            }
            get
            {
                return items;
            }
        }

        #endregion


        #region Methods

        /// <summary>
        /// Gets a value indicating whether the item is checked.
        /// </summary>
        /// <remarks>A value of true indicates that the item is checked.</remarks>
        public bool GetItemChecked(int index)
        {
            return checkedListBox.GetItemChecked(index);
        }
        /// <summary>
        /// Gets a value indicating whether the item is checked.
        /// </summary>
        /// <remarks>A value of true indicates that the item is checked.</remarks>
        public bool GetItemChecked(string key)
        {
            // A key not found gives index -1, which GetItemChecked rejects with
            // ArgumentOutOfRangeException.
            int index = items.FindIndex(new Predicate<ComboCheckBoxItem>(item => item.Key == key));
            return checkedListBox.GetItemChecked(index);
        }
        /// <summary>
        /// Checks or unchecks the item.
        /// </summary>
        /// <remarks>Pass a value of true to set the item checked property to true.</remarks>
        public void SetItemChecked(int index, bool value)
        {
            checkedListBox.SetItemChecked(index, value);
        }
        /// <summary>
        /// Checks or unchecks the item.
        /// </summary>
        /// <remarks>Pass a value of true to set the item checked property to true.</remarks>
        public void SetItemChecked(string key, bool value)
        {
            // As in GetItemChecked, a missing key gives index -1 and the call throws.
            int index = items.FindIndex(new Predicate<ComboCheckBoxItem>(item => item.Key == key));
            checkedListBox.SetItemChecked(index, value);
        }
        /// <summary>
        /// Sets all items checked property to the specified value.
        /// </summary>
        public void SetAllItemsChecked(bool value)
        {
            for (int i = 0; i < checkedListBox.Items.Count; i++)
            {
                // Goes through the list box so the ItemCheck handler keeps CheckedItems and the
                // text in step.
                checkedListBox.SetItemChecked(i, value);
            }
        }

        #region Private Methods

        private void LoadItems()
        {
            checkedListBox.Items.Clear();
            checkedItems.Clear();
            SetText();
            foreach (ComboCheckBoxItem item in items)
            {
                // Each row takes the item's text and its starting check state. The row index
                // equals the item's index in items.
                checkedListBox.Items.Add(item.Text, item.IsChecked);
            }
        }
        private void SetText()
        {
            // Rebuilds the text from scratch, so an empty selection leaves it blank. For example,
            // checking B and then A shows "B, A", not list order.
            textEditor.Text = string.Empty;
            if (checkedItems.Count > 0)
            {
                textEditor.Text = checkedItems[0].Text;
            }
            if (checkedItems.Count > 1)
            {
                for (int i = 1; i < checkedItems.Count; i++)
                {
                    textEditor.Text = textEditor.Text + ", "  + checkedItems[i].Text;
                }
            }
        }
        
        #endregion
        #endregion

        private void checkedListBox_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            // ItemCheck fires before the new state is applied, so CurrentValue is still the old
            // state. An old state of Checked means the row is being unchecked. Any other old
            // state, Indeterminate included, adds the item.
            if (e.CurrentValue == CheckState.Checked)
            {
                checkedItems.Remove(items[e.Index]);
            }
            else
            {
                checkedItems.Add(items[e.Index]);
            }
            SetText();
        }
	}

    /// <summary>
    /// This class is an item used in a ComboCheckBox.
    /// </summary>
    [Serializable()]
    public class ComboCheckBoxItem
    {
        private string text;
        private bool isChecked;
        private object tag;
        private string key = string.Empty;


        /// <summary>
        /// Initializes a new instance of the ComboCheckBoxItem class.
        /// </summary>
        public ComboCheckBoxItem()
        {
        }
        /// <summary>
        /// Initializes a new instance of the ComboCheckBoxItem class.
        /// </summary>
        public ComboCheckBoxItem(string text, bool isChecked, string key, object tag)
        {
            this.text = text;
            this.isChecked = isChecked;
            this.key = key;
            this.tag = tag;
        }
        /// <summary>
        /// Initializes a new instance of the ComboCheckBoxItem class.
        /// </summary>
        public ComboCheckBoxItem(string text, bool isChecked, string key)
        {
            this.text = text;
            this.isChecked = isChecked;
            this.key = key;
        }

        /// <summary>
        /// Initializes a new instance of the ComboCheckBoxItem class.
        /// </summary>
        public ComboCheckBoxItem(string text, bool isChecked)
        {
            this.text = text;
            this.isChecked = isChecked;
        }
        /// <summary>
        /// Initializes a new instance of the ComboCheckBoxItem class.
        /// </summary>
        public ComboCheckBoxItem(string text)
        {
            this.text = text;
        }


        #region Properties

        /// <summary>
        /// Gets or sets an object that contains data about the item.
        /// </summary>
        public object Tag
        {
            set
            {
                tag = value;
            }
            get
            {
                return tag;
            }
        }
        /// <summary>
        /// Gets or sets the text associated with the item.
        /// </summary>
        public string Text
        {
            set
            {
                text = value;
            }
            get
            {
                return text;
            }
        }
        /// <summary>
        /// Gets or sets the key associated with the item.
        /// </summary>
        public string Key
        {
            set
            {
                key = value;
            }
            get
            {
                return key;
            }
        }
        /// <summary>
        /// Gets or sets the Checked property associated with the item.
        /// </summary>
        public bool IsChecked
        {
            set
            {
                isChecked = value;
            }
            get
            {
                return isChecked;
            }
        }

        #endregion
    }
}
