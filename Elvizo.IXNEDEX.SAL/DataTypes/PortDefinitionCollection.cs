using System;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
  /// <summary>
  /// Typed list of port definitions. Add, Insert and Remove raise PortDefinitionCollectionChanged.
  /// </summary>
  public class PortDefinitionCollection : CollectionBase {
    public event EventHandler PortDefinitionCollectionChanged;

    public PortDefinitionCollection() {}

    /// <summary>
    /// Replacing a definition by index raises no change event.
    /// </summary>
    public PortDefinition this[int index] {
      get { return(PortDefinition)this.InnerList[index]; }
      set { this.InnerList[index] = value; }
    }

    public int Add(PortDefinition value) {
      int index = InnerList.Add(value);
      OnPortDefinitionCollectionChanged();
      return index;
    }

    /// <summary>
    /// Raises the change event even when the definition was not present.
    /// </summary>
    public void Remove(PortDefinition value) {
      InnerList.Remove(value);
      OnPortDefinitionCollectionChanged();
    }

    public int IndexOf(PortDefinition value) {
      return InnerList.IndexOf(value);
    }

    public void Insert(int index, PortDefinition value) {
      InnerList.Insert(index, value);
      OnPortDefinitionCollectionChanged();
    }

    public bool Contains(PortDefinition value) {
      return InnerList.Contains(value);
    }

    protected void OnPortDefinitionCollectionChanged() {
      if (PortDefinitionCollectionChanged != null)
        PortDefinitionCollectionChanged(this, EventArgs.Empty);
    }

      /// <summary>
      /// Returns the PortDefinition for the specified port name, if it can be found within this collection.
      /// If it cannot be found, this method will return null.
      /// </summary>
      /// <param name="portName">The desired port name to find within this collection.</param>
      /// <returns>Returns the desired port definition, or null if it cannot be found.</returns>
      public PortDefinition Find(string portName)
      {
          // Returns the first match in list order, so duplicates after it are never found.
          // Comparison is exact and case-sensitive. A null name matches a definition whose
          // portName is null.
          PortDefinition result = null;
          foreach (object obj in base.List)
          {
              PortDefinition def = obj as PortDefinition;
              if (def != null && def.portName == portName)
              {
                  result = def;
                  break;
              }
          }
          return result;
      }
  }
}
