/*
 * Carries an export path and a group collection, and raises PropertyChanged through
 * OnPropertyChanged when either is set. The path notifies on every assignment, while the groups
 * notify only when the new value differs by !=.
 */
using Elvizo.IXNEDEX.SAL.Mapping.Data;
using System.Web.Services.Protocols;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
  public class NavInfo {

    internal string _exportPath;
    internal GroupCollection _groups;

    public NavInfo() {}

    public string exportPath
    {
      get { return this._exportPath; }
      set {
        this._exportPath = value;
        OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.exportPath));
      }
    }

    public GroupCollection groups
    {
      get { return this._groups; }
      set {
        // Assigning the same collection again raises nothing, so handlers see only real
        // replacements.
        if (this._groups != value)
        {
          this._groups = value;
          OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.groups));
        }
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
