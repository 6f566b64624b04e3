using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalTypeAhead.UI
{
    [ToolboxItem(true)]
    public partial class SearchRestrictionsControl : UserControl
    {
        /// <summary>
        ///  The fuzzy match settings types: None, Hard, Soft
        /// </summary>
        private enum FuzzyMatchSettingsX { None, Hard_Match, Soft_Match };

        #region "ContentChanged"

        public event EventHandler ContentChanged;
        /// <summary>
        /// While true, ControlChanged ignores combo edits.
        /// </summary>
        private bool loading = false;
        private bool dirty = false;

        /// <summary>
        /// Setting true raises ContentChanged every time, even when already dirty; setting false
        /// raises nothing.
        /// </summary>
        private bool IsDirty
        {
            set
            {
                dirty = value;
                if (dirty)
                    OnContentChanged();
            }
        }

        private void ControlChanged(object sender, EventArgs e)
        {
            if (!loading)
                IsDirty = true;
        }

        /// <summary>
        /// Gets or sets the selected fuzzy match setting.
        /// </summary>
        public string FuzzyMatch
        {
            get
            {
                // A null or empty value reads as an empty string, never null.
                if (this.comboBoxFuzzyMatch.Value == null || string.IsNullOrEmpty(this.comboBoxFuzzyMatch.Value.ToString()))
                    return string.Empty;
                return this.comboBoxFuzzyMatch.Value.ToString();
            }
            set { this.comboBoxFuzzyMatch.Value = value;}
        }
        #endregion

        public SearchRestrictionsControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the combo exists; no handler can be attached yet,
            // so selecting None notifies nobody.
            LoadFuzzyMatch();
        }

        /// <summary>
        /// Fills the combo box with the "FuzzyMatchSettingsX" values and selects None.
        /// </summary>
        private void LoadFuzzyMatch()
        {
            comboBoxFuzzyMatch.Clear();
            if (comboBoxFuzzyMatch.ItemCount == 0)
            {
                foreach (var item in Enum.GetNames(typeof(FuzzyMatchSettingsX)))
                {
                    // Each row stores the enum name as its value and the localized text for
                    // display.
                    this.comboBoxFuzzyMatch.AddItem(item, ConvertModeToLocalizedString(item));
                }
            }
            comboBoxFuzzyMatch.Value = Properties.Resources.None;
        }

        /// <summary>
        /// Converts one of the "FuzzyMatchSettingsX" names to its localized display string.
        /// </summary>
        /// <param name="mode">The fuzzy match setting name.</param>
        /// <returns>The localized string from the resources.</returns>
        public static string ConvertModeToLocalizedString(string mode)
        {
            // A null mode throws; a name with no resource entry yields null.
            return Properties.Resources.ResourceManager.GetString(mode.ToString());
        }

        protected void OnContentChanged()
        {
            // Sender is an empty string, not this control.
            if (ContentChanged != null)
                ContentChanged(string.Empty, EventArgs.Empty);
        }

        private void comboBoxFuzzyMatchX_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {

        }
    }
}
