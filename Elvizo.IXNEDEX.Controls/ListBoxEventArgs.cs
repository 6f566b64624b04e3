using System;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>

	/// Contains event data provided the <see cref="ListBox.OnItemSelected"/> event.

	/// </summary>

	public class ItemSelectedEventArgs : EventArgs
	{
		private int itemIndex;

		/// <summary>Initializes a new instance of the ItemSelectedEventArgs class.</summary>

		public ItemSelectedEventArgs(int ItemIndex)
		{
			// The index is stored once and cannot change after the event is raised.
			itemIndex = ItemIndex;
		}

		/// <summary>Identifies the index of the item that has been selected/taken focus.</summary>

		public int ItemIndex
		{
			get
			{
				return itemIndex;
			}
		}

	}

	/// <summary>

	/// Contains event data provided the <see cref="ListBox.OnCheckBoxValueChanged"/> event.

	/// </summary>

	public class CheckBoxValueChangedEventArgs : EventArgs
	{
		private int itemIndex;
		private bool checkedValue;

		/// <summary>Initializes a new instance of the CheckBoxValueChangedEventArgs class.</summary>

		public CheckBoxValueChangedEventArgs(int ItemIndex, bool CheckBoxValue)
		{
			itemIndex = ItemIndex;
			// Holds the check state after the toggle, so handlers get the new value, not the old
			// one.
			checkedValue = CheckBoxValue;
		}

		/// <summary>Identifies the index of the item whose checked value changed in the <see cref="ListBox"/>.</summary>

		public int ItemIndex
		{
			get
			{
				return itemIndex;
			}
		}

		/// <summary>Identifies the new checked value of the item in the <see cref="ListBox"/> (ListBox.CheckBoxes property is true).</summary>

		public bool NewValue
		{
			get
			{
				return checkedValue;
			}
		}

	}

	public delegate void ItemSelectedEventHandler(object sender, ItemSelectedEventArgs e);

	public delegate void CheckBoxValueChangedEventHandler(object sender, CheckBoxValueChangedEventArgs e);
}
