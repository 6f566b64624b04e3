/*
 * A name and value string pair that raises PropertyChanged with the matching property tag on every
 * assignment, even when the new value equals the old one.
 */
using Elvizo.IXNEDEX.SAL.Mapping.Data;

using System.Web.Services.Protocols;

using System.Xml.Serialization;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
  public class Property
  {

      internal string _name;
      internal string _value;

    public Property() {}

    public string name
    {
      get  { return this._name; }
      set
      {
        this._name = value;
        OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.name));
      }
    }

    public string value
    {
      get  { return this._value; }
      set
      {
        // The field and the setter keyword share the name value; this._value is the field, and
        // value is the incoming string.
        this._value = value;
        OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.value));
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
