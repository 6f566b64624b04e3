/*
 * Holds a default folder name and a folder collection, and raises PropertyChanged when either
 * changes. The folder collection starts as a new empty FolderCollection, so it stays non-null
 * until a caller assigns null. Both setters stay silent when != finds no difference.
 */
using Elvizo.IXNEDEX.SAL.Mapping.Data;

using System.Web.Services.Protocols;

using System.Xml.Serialization;

namespace Elvizo.IXNEDEX.SAL.DataTypes {
  public class PaletteInfo {
      internal string _defaultFolder;
      internal FolderCollection _folders = new FolderCollection();

      public PaletteInfo() { }

      public string defaultFolder {
          get  { return this._defaultFolder; }
          set {
              if (this._defaultFolder != value) {
                  this._defaultFolder = value;
                  OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.defaultFolder));
              }
          }
      }

      public FolderCollection folders {
          get  { return this._folders; }
          set {
              if (this._folders != value) {
                  this._folders = value;
                  OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.folders));
              }
          }
      }

    public event PropertyEventHandler PropertyChanged;

    protected void OnPropertyChanged(PropertyEventArgs e) {
        if (PropertyChanged != null)
            PropertyChanged(this, e);
    }
  }
}
