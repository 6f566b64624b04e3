/*
 * A toggle button that shows an up arrow while detail is hidden and a down arrow while it is
 * shown. Each click flips the state and swaps the image, and the ShowDetail property sets state
 * and image together without a click. Both arrows are read from images embedded in this assembly.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Drawing;
using Infragistics.Win.Misc;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// Description of DetailButton.
    /// </summary>
    public class DetailButton : Button
    {
        /// <summary>
        /// Manifest resource names made of the default namespace, folder and file name joined by
        /// dots. GetManifestResourceStream returns null for a name that does not match.
        /// </summary>
        private const string UP_IMAGE = "Elvizo.IXNEDEX.Controls.Images.arrow_up_blue.png";
        private const string DOWN_IMAGE = "Elvizo.IXNEDEX.Controls.Images.arrow_down_blue.png";

        private bool showDetail;
        private Assembly assembly  = Assembly.GetExecutingAssembly();
        
        public DetailButton()
        {
            // set button appearance properties
            this.Appearance.Image = Image.FromStream(this.assembly.GetManifestResourceStream(DetailButton.UP_IMAGE));
            this.showDetail = false;
            
            // link event handlers
            this.Click += new EventHandler(Base_Click);
        }

        #region Button Events

        /// <summary>
        /// Subscribed to Click in the constructor, before any outside handler, so handlers added
        /// later read the already flipped ShowDetail.
        /// </summary>
        private void Base_Click(object sender, EventArgs e)
        {
            // paint the appropriate button arrow image
            if (this.showDetail)
            {
                this.Appearance.Image 
                    = Image.FromStream(this.assembly.GetManifestResourceStream(DetailButton.UP_IMAGE));
                this.showDetail = false;
            }
            else
            {
                this.Appearance.Image 
                    = Image.FromStream(this.assembly.GetManifestResourceStream(DetailButton.DOWN_IMAGE));
                this.showDetail = true;
            }
        }

        #endregion Button Events

        #region getter/setter

        /// <summary>
        /// Gets or sets a value indicating whether the Button is visible.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(false)]
        [Description("Initial Button State")]
        public bool ShowDetail
        {
            get
            {
                return showDetail;
            }
            set
            {
                this.showDetail = value;
                if (this.showDetail)
                {
                    this.Appearance.Image 
                        = Image.FromStream(this.assembly.GetManifestResourceStream(DetailButton.DOWN_IMAGE));
                }
                else
                {
                    this.Appearance.Image 
                        = Image.FromStream(this.assembly.GetManifestResourceStream(DetailButton.UP_IMAGE));
                }
            }
        }

        #endregion getter/setter
    }
}
