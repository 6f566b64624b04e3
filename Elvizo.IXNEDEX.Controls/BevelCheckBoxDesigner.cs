/*
 * An empty ControlDesigner subclass, which BevelCheckBox names as its designer.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;

namespace Elvizo.IXNEDEX.Controls {
  public class BevelCheckBoxDesigner : ControlDesigner {
    public BevelCheckBoxDesigner() {
    }
  }
}
