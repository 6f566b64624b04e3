/*
 * Keeps an ordered, typed list of Property objects and raises PropertyCollectionChanged after each
 * Add, Remove and Insert, even when Remove finds nothing. The indexer setter and inherited members
 * such as Clear change the list silently, and nothing stops two entries from having the same name.
 */
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
  public class PropertyCollection : CollectionBase {
    public event EventHandler PropertyCollectionChanged;

    public PropertyCollection() {}

    public Property this[int index] {
      get  { return(Property)this.InnerList[index]; }
      set  { this.InnerList[index] = value; }
    }

    public int Add(Property value) {
      int index = InnerList.Add(value);
      OnPropertyCollectionChanged();
      return index;
    }

    public void Remove(Property value) {
      InnerList.Remove(value);
      OnPropertyCollectionChanged();
    }

    public int IndexOf(Property value) {
      return InnerList.IndexOf(value);
    }

    public void Insert(int index, Property value) {
      InnerList.Insert(index, value);
      OnPropertyCollectionChanged();
    }

    public bool Contains(Property value) {
      return InnerList.Contains(value);
    }

    protected void OnPropertyCollectionChanged() {
      if (PropertyCollectionChanged != null)
        PropertyCollectionChanged(this, EventArgs.Empty);
    }
  }
}
