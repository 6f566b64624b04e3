using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalTypeAhead.UI
{
	[System.ComponentModel.ToolboxItem(true)]
	public partial class DataSourceControl : UserControl
	{
		/// <summary>
		/// Occurs when any content changes.
		/// </summary>
		public event EventHandler	ContentChanged;

		// Private fields
		private bool				loading;
		private bool				isDirty;
		private GavCompleteModel	model;

		/// <summary>
		/// Initializes a new instance of the <see cref="DataSourceControl"/> class.
		/// </summary>
		public DataSourceControl()
		{
			InitializeComponent(); 
		}

		/// <summary>
		/// Gets or sets a value indicating whether IsDataError.
		/// </summary>
		public bool IsDataError
		{
			get;  set; 
		}

		/// <summary>
		/// Called when the control changes.
		/// </summary>
		private void OnControlChanged()
		{
			// Set before raising so handlers see IsDirty as true.
			IsDirty = true;
			if (ContentChanged != null)
				ContentChanged(this, EventArgs.Empty);
		}
	
		/// <summary>
		/// Gets or sets a value indicating whether this instance is dirty.
		/// </summary>
		public bool IsDirty
		{
			get { return isDirty; }
			set { isDirty = value; }
		}

		private void buttonMoveUp_Click(object sender, EventArgs e)
		{			
			if (databaseListBox.Items.Count > 1)
			{
				int selectedIndex = databaseListBox.SelectedIndex;
				if (selectedIndex > 0)
				{
					databaseListBox.BeginUpdate();
										
					//Preserve the item being moved
					dictionaryPath_type selectedItem = databaseListBox.SelectedItem as dictionaryPath_type;

					// After the removal the former neighbour sits at selectedIndex - 1, so
					// inserting there puts the item above it.
					databaseListBox.Items.Remove(databaseListBox.SelectedItem as dictionaryPath_type);
					databaseListBox.Items.Insert(selectedIndex - 1, selectedItem);
					// Reselect the moved item so repeated clicks keep moving it.
					databaseListBox.SelectedIndex = selectedIndex - 1;

					databaseListBox.EndUpdate();
					OnControlChanged();
				}
			}
		}
		
		private void recreateDataBaseListBox()
		{
			databaseListBox.Items.Clear();

			List<dictionaryPath_type> dbPaths = model.DatabaseResource;

			if (dbPaths != null && dbPaths.Count > 0)
			{
				IsDataError = false;

				foreach (dictionaryPath_type currDb in dbPaths)
				{
					// Entries with a null or empty path are not listed.
					if (!string.IsNullOrEmpty(currDb.path))
					{
						databaseListBox.Items.Add(currDb);
					}
				}
			}
		}

		private void buttonMoveDown_Click(object sender, EventArgs e)
		{		
			if (databaseListBox.Items.Count > 1)
			{
				int selectedIndex = databaseListBox.SelectedIndex;
				// No selection (-1) or the last item leaves the order unchanged and raises no
				// event.
				if (selectedIndex >= 0 && selectedIndex < (databaseListBox.Items.Count - 1))
				{
					databaseListBox.BeginUpdate();

					// Preserve the item being moved
					dictionaryPath_type selectedItem = databaseListBox.SelectedItem as dictionaryPath_type;
					
					// Remove shifts later items up one, so inserting at selectedIndex + 1 lands
					// after the former neighbour: A,B,C with A selected gives B,C, then B,A,C.
					databaseListBox.Items.Remove(databaseListBox.SelectedItem as dictionaryPath_type);
					databaseListBox.Items.Insert(selectedIndex + 1, selectedItem);
					databaseListBox.SelectedIndex = selectedIndex + 1;

					databaseListBox.EndUpdate();
					OnControlChanged();
				}
			}
		}
	}
}
