/*
 * Keeps an ordered, typed list of PortSpecification objects on CollectionBase and raises
 * PortSpecificationCollectionChanged after Add, Remove and Insert. Remove raises it even when the
 * item was absent. The indexer setter and inherited members such as Clear and RemoveAt change the
 * list silently. Unlike OptionCollection, it has no list constructor and no Clone.
 */
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
  public class PortSpecificationCollection : CollectionBase {
    public event EventHandler PortSpecificationCollectionChanged;

    public PortSpecificationCollection() {}

    public PortSpecification this[int index]
    {
      get  { return(PortSpecification)this.InnerList[index]; }
      set  { this.InnerList[index] = value; }
    }

    public int Add(PortSpecification value) {
      int index = InnerList.Add(value);
      OnPortSpecificationCollectionChanged();
      return index;
    }

    public void Remove(PortSpecification value) {
      InnerList.Remove(value);
      OnPortSpecificationCollectionChanged();
    }

    public int IndexOf(PortSpecification value) {
      return InnerList.IndexOf(value);
    }

    public void Insert(int index, PortSpecification value) {
      InnerList.Insert(index, value);
      OnPortSpecificationCollectionChanged();
    }

    public bool Contains(PortSpecification value) {
      return InnerList.Contains(value);
    }

    protected void OnPortSpecificationCollectionChanged() {
      if (PortSpecificationCollectionChanged != null)
        PortSpecificationCollectionChanged(this, EventArgs.Empty);
    }

  }
}
