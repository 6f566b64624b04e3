using System;
using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using sortInterfaces = Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.Sort;

namespace Elvizo.IXNEDEX.Controls.SortOptions
{
    /// <summary>
    /// Provides a composite control used to hold the a checkbox and a SortOptionsControl. If the checkbox is checked then the sort options are enabled 
    /// and will be saved/loaded.
    /// </summary>
    public partial class SortOptionsOverrideControl : UserControl
    {
        /// <summary>
        /// Occurs after <see cref="SortOptionsControl.ContentChanged"/> event is occurred.
        /// </summary>
        public EventHandler ContentChanged;

        // Set when the user changes the override box after the data was loaded.
        private bool overrideDirty;

        // Set while LoadData changes the override box.
        private bool loading;

        /// <summary>
        /// Initializes a new instance of the <see cref="SortOptionsOverrideControl"/> class.
        /// </summary>
        public SortOptionsOverrideControl()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent, because that is where sortOptionsControl1 is
            // created.
            sortOptionsControl1.ContentChanged += sortOptionsControl1_ContentChanged;
        }

        /// <summary>
        /// Gets a value indicating whether the content of <see cref="SortOptionsOverrideControl"/> has been changed.
        /// </summary>
        /// <value><c>true</c> if its content is dirty, otherwise <c>false</c>.</value>
        public bool IsDirty 
        {
            // Both the override box and the inner options control are consulted for the dirty state.
            get { return overrideDirty || sortOptionsControl1.IsDirty; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the sort should override the job level sort designation. 
        /// </summary>
        /// <value>True if the sort should override the job level sort designation. False otherwise.</value>
        public bool Override 
        {
            get { return overrideCheckBox.Checked; }
            set { overrideCheckBox.Checked = value; }
        }

        /// <summary>
        /// Initializes the specified control with the required information before the data is displayed. 
        /// This method should be called immediately after the constructor.
        /// </summary>
        /// <param name="context">Plug-in context.</param>
        public void Initialize(IPlugInContext context)
        {
            sortOptionsControl1.Initialize(context);
        }

        /// <summary>
        /// Loads sort options information from the provided descriptor to the associated control.
        /// </summary>
        /// <param name="data">The descriptor that contains sort options to be loaded into the control.</param>
        public void LoadData(sortInterfaces.SortOptionsDescriptor data)
        {
            // A null descriptor means no per-step sort, so the box is cleared. The inner control
            // is still loaded with the null value.
            loading = true;
            if (data != null)
                overrideCheckBox.Checked = true;
            else
                overrideCheckBox.Checked = false;
            loading = false;
            overrideDirty = false;
            sortOptionsControl1.Enabled = overrideCheckBox.Checked;
            sortOptionsControl1.LoadData(data);
        }

        /// <summary>
        /// Saves data from the control into a sort options descriptor.
        /// </summary>
        /// <remarks>
        /// This method can return null. 
        /// </remarks>
        /// <returns>A sort options descriptor that contains the inputs selected by the user.</returns>
        public sortInterfaces.SortOptionsDescriptor SaveData()
        {
            // Returns null when the box is cleared, whatever the inner control holds.
            // LoadData(null) followed by SaveData() therefore gives null again.
            if (Override)
                return sortOptionsControl1.SaveData();
            else
                return null;
        }

        /// <summary>
        /// Runs on every change of the box, including the change LoadData makes, so the inner
        /// options are enabled exactly when Override is true.
        /// </summary>
        private void overrideCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            sortOptionsControl1.Enabled = overrideCheckBox.Checked;
            if (!loading)
            {
                overrideDirty = true;
                if (ContentChanged != null)
                    ContentChanged(this, e);
            }
        }

        private void sortOptionsControl1_ContentChanged(object sender, EventArgs e)
        {
            // Raised only when someone has subscribed. This control, not the inner one, is passed
            // as the sender.
            if (ContentChanged != null)
                ContentChanged(this, e);
        }
    }
}
