/*
 * Forwards to ImageManager.GetAppIcon so controls can get the application icon.
 */
using System.Drawing;

namespace Elvizo.IXNEDEX.Controls {
    public class ImageHelper {
        public static Icon GetAppIcon() {
            return Elvizo.IXNEDEX.Utilities.ImageManager.GetAppIcon();
        }
    }//end class
}
