/*
 * Keeps an ordered, typed list of Privilege objects and raises PrivilegeCollectionChanged after
 * Add, Remove and Insert. IndexOf and Contains use Equals, which Privilege does not override, so
 * they match by reference. Changes through the indexer setter or the inherited Clear and RemoveAt
 * raise no event.
 */
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
  public class PrivilegeCollection : CollectionBase {
    public event EventHandler PrivilegeCollectionChanged;

    public PrivilegeCollection() {}

    public Privilege this[int index] {
      get  { return(Privilege)this.InnerList[index]; }
      set  { this.InnerList[index] = value; }
    }

    public int Add(Privilege value) {
      int index = InnerList.Add(value);
      OnPrivilegeCollectionChanged();
      return index;
    }

    public void Remove(Privilege value) {
      InnerList.Remove(value);
      OnPrivilegeCollectionChanged();
    }

    public int IndexOf(Privilege value) {
      return InnerList.IndexOf(value);
    }

    public void Insert(int index, Privilege value) {
      InnerList.Insert(index, value);
      OnPrivilegeCollectionChanged();
    }

    public bool Contains(Privilege value) {
      return InnerList.Contains(value);
    }

    protected void OnPrivilegeCollectionChanged() {
      if (PrivilegeCollectionChanged != null)
        PrivilegeCollectionChanged(this, EventArgs.Empty);
    }

  }
}
