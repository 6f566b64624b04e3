/*
 * Describes one port by channel, id, label and port name, and raises PropertyChanged through
 * OnPropertyChanged when these are set. Only channel compares the new value first and stays silent
 * when it is equal; the other three notify on every assignment.
 */
using Elvizo.IXNEDEX.SAL.Mapping.Data;
using System.Web.Services.Protocols;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
  public class PortDefinition {


    internal string _channel;
    internal string _id;
    internal string _label;
    internal string _portName;

    public PortDefinition() {}

    public string channel
    {
      get  { return this._channel; }
      set
      {
        // String != compares contents, so assigning an equal string held in a different instance
        // raises nothing.
        if (this._channel != value)
        {
          this._channel = value;
          OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.channel));
        }
      }
    }

    public string id {
      get  { return this._id; }
      set {
        this._id = value;
        OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.id));
      }
    }

    public string label {
      get  { return this._label; }
      set {
        this._label = value;
        OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.label));
      }
    }

    public string portName {
      get  { return this._portName; }
      set {
        this._portName = value;
        OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.portName));
      }
    }

    public event PropertyEventHandler PropertyChanged;

    protected void OnPropertyChanged(PropertyEventArgs e) {
      if (PropertyChanged != null)
        PropertyChanged(this, e);
    }
  }
}
