/*
 * Wraps the project's Combo grid dropdown as a simple list of value and display string pairs. The
 * first AddItem lazily creates an UltraDataSource with a hidden value column and shows only the
 * display column. Lookup, removal and Clear work directly on those rows. Clear unbinds and drops
 * the source, so the next AddItem builds a fresh one.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;


namespace Elvizo.IXNEDEX.Controls
{
	[Designer(typeof(ComboBoxDesigner))]
	[ToolboxBitmap(typeof(System.Windows.Forms.ComboBox))]
	public class ComboBox : Elvizo.IXNEDEX.Controls.Combo
	{

		/// <summary>
		/// Null until the first AddItem and again after Clear; every member that reads it checks
		/// for null first.
		/// </summary>
		private UltraDataSource ds;
		private const string VALUE_MEMBER = "ValueMember";
		private const string DISPLAY_MEMBER = "DisplayMember";

		public ComboBox()
		{
			if (!DesignMode)
			{
				this.DisplayGridLines = false;
				this.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
				this.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
				this.DisplayLayout.Override.TipStyleScroll = TipStyle.Hide;
			}
		}


		private void CreateDataSource()
		{
			ds = new UltraDataSource();
			ds.Band.Columns.Add (VALUE_MEMBER, typeof(string));
			ds.Band.Columns.Add (DISPLAY_MEMBER, typeof(string));
			this.DataSource = ds;
			this.ValueMember = VALUE_MEMBER;
			this.DisplayMember = DISPLAY_MEMBER;
			// Column 0 is ValueMember because it was added first, so hiding it leaves only the
			// display text visible.
			this.DisplayLayout.Bands[0].Columns[0].Hidden = true;
			this.DisplayLayout.Bands[0].ColHeadersVisible = false;
		}

		public void AddItem (string ValueMember, string DisplayMember)
		{
			if (ds == null)
				CreateDataSource();
			UltraDataRow dr = ds.Rows.Add(false);
			dr[VALUE_MEMBER] = ValueMember;
			dr[DISPLAY_MEMBER] = DisplayMember;
		}

		/// <summary>
		/// After the rows are emptied, the source is unbound and released, so the next AddItem
		/// rebuilds the columns and bindings.
		/// </summary>
		public void Clear()
		{
			if (ds != null)
			{
				ds.Rows.Clear();
				this.DataSource = null ;
				ds = null;
			}

		}

		/// <summary>
		/// The text serves as both the value and the display member.
		/// </summary>
		public void AddItem (string ValueMember)
		{
			this.AddItem(ValueMember, ValueMember);
		}

		/// <summary>
		/// The request goes through the display column's sort indicator, so items are ordered by
		/// display text and not by value.
		/// </summary>
		public void Sort (SortOrder Order)
		{
			if (Order == SortOrder.Descending)
				this.DisplayLayout.Bands[0].Columns[DISPLAY_MEMBER].SortIndicator = SortIndicator.Descending;
			else
				this.DisplayLayout.Bands[0].Columns[DISPLAY_MEMBER].SortIndicator = SortIndicator.Ascending;
		}

		/// <summary>
		/// The match is exact and case-sensitive. The first matching row's index is returned, or -1
		/// when nothing matches or no items exist.
		/// </summary>
		public int FindStringExact(string DisplayMember)
		{
			int FoundIndex = -1;
			if (ds != null)
			{
				//loop through the data source
				foreach(UltraDataRow dr in ds.Rows)
				{
					if (dr[DISPLAY_MEMBER].ToString() == DisplayMember)
					{
						return dr.Index;
					}
				}
			}
			return FoundIndex;
		}

		/// <summary>
		/// Only the first row with the given value is removed. Returning at once also stops the
		/// loop from enumerating the rows after the collection has changed.
		/// </summary>
		public void Remove (string ValueMember)
		{
			if (ds != null)
			{
				//loop through the data source
				foreach(UltraDataRow dr in ds.Rows)
				{
					if (dr[VALUE_MEMBER].ToString() == ValueMember)
					{
						ds.Rows.Remove(dr, false);
						return;
					}
				}
			}
		}

		/// <summary>
		/// An index out of range is ignored without error.
		/// </summary>
		public void RemoveAt (int Index)
		{
			if (ds != null)
			{
				if (Index >= 0 && Index < ds.Rows.Count)
				{
					ds.Rows.RemoveAt(Index, false);
				}
			}
		}
		[Browsable(false)]
		public int ItemCount
		{
			get
			{
				// This counts the grid's rows, not the data source's rows.
				return this.Rows.Count;
			}
		}
	}

	public class ComboBoxDesigner : ComboDesigner 
	{
		protected override void PostFilterProperties(System.Collections.IDictionary properties)
		{
			
		}
	}
}
