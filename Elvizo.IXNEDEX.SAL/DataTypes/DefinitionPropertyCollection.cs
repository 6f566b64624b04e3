/*
 * Typed list of DefinitionProperty objects that can be seeded from any IList and searched by name
 * with Find. Add, Remove and Insert raise DefinitionPropertyCollectionChanged after changing the
 * inner list.
 */
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
	/// <summary>
	/// This class is a strongly-typed collection of DefinitionProperty objects.
	/// </summary>
	public class DefinitionPropertyCollection:CollectionBase
	{
        public event EventHandler DefinitionPropertyCollectionChanged;
        
        public DefinitionPropertyCollection() { }

		/// <summary>
		/// A null list gives an empty collection, and entries that are null or not
		/// DefinitionProperty are skipped, so [p1, "x", null, p2] yields two items. Add still
		/// raises the event per item, but nothing can have subscribed yet.
		/// </summary>
		public DefinitionPropertyCollection(IList list) 
		{
			if (list != null) 
			{
				foreach(object f in list) 
				{
					if (f is DefinitionProperty) 
					{
						Add(f as DefinitionProperty);
					}
				}
			}
		}
        public DefinitionProperty this[int index]
		{
			get
			{
				return((DefinitionProperty)InnerList[index]);
			}
			set
			{
				InnerList[index] = value;
			}
		}
		public int Add(DefinitionProperty value)
		{
			int itemIndex;

			itemIndex = InnerList.Add(value);
			OnDefinitionPropertyCollectionChanged();
			return(itemIndex);
		}
		public void Remove(DefinitionProperty value)
		{
			InnerList.Remove(value);
			OnDefinitionPropertyCollectionChanged();
		}
		public int IndexOf(DefinitionProperty value)
		{
			return(InnerList.IndexOf(value));
		}
		public void Insert(int index,DefinitionProperty value)
		{
			InnerList.Insert(index,value);
			OnDefinitionPropertyCollectionChanged();
		}
		public bool Contains(DefinitionProperty value)
		{
			return(InnerList.Contains(value));
		}
		protected void OnDefinitionPropertyCollectionChanged()
		{
			if(DefinitionPropertyCollectionChanged != null)
				DefinitionPropertyCollectionChanged(this,EventArgs.Empty);
		}

		/// <summary>
		/// Returns the first property whose name equals the argument by exact, case-sensitive
		/// comparison, or null when none matches; a null argument matches an entry whose name is
		/// null.
		/// </summary>
		public DefinitionProperty Find(string name) 
		{
			DefinitionProperty result = null;

			foreach (object item in this.InnerList) 
			{
				if (item is DefinitionProperty) 
				{
					DefinitionProperty temp = item as DefinitionProperty;

					if (temp.name == name) 
					{
						result = temp;
						break;
					}
				}
			}

			return result;
		}
	}
}
