using System.Windows.Forms;

namespace Elvizo.IXNEDEX.Controls
{
    // Override Splitter to provide a more suitable default appearance
    public class Splitter : System.Windows.Forms.Splitter
    {
        public Splitter()
        {
           ApplyDefaults();
        }
        private void ApplyDefaults()
        {
            // Set in the constructor, so a border style set later by the designer overrides it.
            BorderStyle= BorderStyle.Fixed3D;
        }
    }
}
