/*
 * Describes a port by label, name, schema, and optional and dynamic flags, and raises
 * PropertyChanged when each is set. The schema notifies only when != finds a new value, while the
 * others notify every time. Optional and Dynamic carry NameMapping attributes with lower-case
 * names, matching the lower-case spelling of the other properties.
 */
using System.Xml.Serialization;
using Elvizo.IXNEDEX.SAL.Mapping.Data;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
  /// <summary>
  /// No constructor is declared, so every field starts at its default: null strings and schema, and
  /// false flags.
  /// </summary>
  public class PortSpecification {
    internal string _label;
    internal string _name;
    internal Schema _schema;
    internal bool _optional;
    internal bool _dynamic;

    public string label
    {
      get { return this._label; }
      set
      {
        this._label = value;
        OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.label));
      }
    }

    public string name
    {
      get { return this._name; }
      set
      {
        this._name = value;
        OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.name));
      }
    }

    public Schema schema
    {
      get { return this._schema; }
      set
      {
        if (this._schema != value)
        {
          this._schema = value;
          OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.schema));
        }
      }
    }

    [NameMapping("optional")]
    public bool Optional
    {
      get { return _optional; }
      set { _optional = value; OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.Optional)); }
    }

    [NameMapping("dynamic")]
    public bool Dynamic
    {
      get { return _dynamic; }
      set { _dynamic = value; OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.Dynamic)); }
    }

    public event PropertyEventHandler PropertyChanged;

    protected void OnPropertyChanged(PropertyEventArgs e)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, e);
    }
  }
}
