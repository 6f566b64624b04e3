/*
 * Base user control, hidden from the toolbox. It starts with system Control colors and a size of
 * 496 by 332, and it calls PeriodicInfragisticsCleaner.Clean each time a child control is added.
 */
using System.Windows.Forms;
using Elvizo.IXNEDEX.Controls;
using System.ComponentModel;
using System.Drawing;

namespace Elvizo.IXNEDEX.Controls
{
    [ToolboxItem(false)]
    public class UserControl : System.Windows.Forms.UserControl, ISupportInitialize
    {
        private readonly PeriodicInfragisticsCleaner infragisticsCleaner = new PeriodicInfragisticsCleaner();
        public UserControl()
        {
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ForeColor = SystemColors.ControlText;
            this.Size = new System.Drawing.Size(496, 332);
            // The handler runs for every child added at any point after construction, and each
            // call uses this control's single cleaner instance.
            ControlAdded += (o, e) => infragisticsCleaner.Clean();
        }
        #region ISupportInitialize Members

        public void BeginInit()
        {
            //Dummy Implementation to avoid exception at runtime
        }

        public void EndInit()
        {
            //Dummy Implementation to avoid exception at runtime
        }

        #endregion
    }
}
