/*
 * Supplies the Global Type-Ahead stage's palette image, label, tooltip and folder. The label and
 * tooltip come from the plug-in's resources, and the folder resource is the same one the address
 * validation stage uses.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;

namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalTypeAhead
{
    /// <summary>
    /// The Global Type-Ahead stage's palette entry; it shares the folder of the Global Address Validation stage.
    /// </summary>
    internal class GavCompleteLocalizer : BaseLocalizer
    {
        public override System.Drawing.Image Image
        {
            get
            {
                System.IO.Stream imageStream = this.GetType().Assembly.GetManifestResourceStream("Elvizo.IXNEDEX.PlugIn.GAV.GlobalTypeAhead.Resources.GlobalTypeAhead.png");
                // The PNG is embedded in the assembly; if it cannot be found, the palette entry
                // has no image instead of throwing.
                if (imageStream == null)
                {
                    return null;
                }
                // Reads the embedded stream again on each get, so every call returns a new Image.
                return System.Drawing.Image.FromStream(imageStream);
            }
        }

        public override string Label
        {
            get { return Properties.Resources.GAVCompleteLabel; }
        }

        public override string Tooltip
        {
            get { return Properties.Resources.GavCompleteTooltip; }
        }

        public override string Folder
        {
            get { return Properties.Resources.GlobalValidateAddressFolder; }
        }
    }
}
