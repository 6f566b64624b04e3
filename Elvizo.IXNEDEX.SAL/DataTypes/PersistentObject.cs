/*
 * Serves as the base for stored objects, with an id and a transient flag that raise
 * PropertyChanged on every assignment, even of an equal value. The protected OnPropertyChanged
 * lets subclasses such as Privilege raise the same event for their own properties.
 */
using Elvizo.IXNEDEX.SAL.Mapping.Data;

using System.Web.Services.Protocols;

using System.Xml.Serialization;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
  public class PersistentObject
  {
     internal string _id;
     internal bool _transient;

    public PersistentObject() {}

    public string id {
      get  { return this._id; }
      set {
        this._id = value;
        OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.id));
      }
    }

    public bool transient
    {
      get  { return this._transient; }
      set
      {
        this._transient = value;
        OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.transient));
      }
    }

    public event PropertyEventHandler PropertyChanged;

    protected void OnPropertyChanged(PropertyEventArgs e)
    {
        if (PropertyChanged != null)
            PropertyChanged(this, e);
    }
  }
}
