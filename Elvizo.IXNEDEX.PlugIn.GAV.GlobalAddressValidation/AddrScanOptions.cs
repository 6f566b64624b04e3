namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation
{
    using System;
    using System.Collections.Specialized;
    using System.Windows.Forms;

    using Elvizo.IXNEDEX.Controls;

    /// <summary>
    /// User control for Global Address Validation add-in
    /// </summary>
    public partial class AddrScanOptions : Elvizo.IXNEDEX.Controls.UserControl
    {
        #region Enums

        /// <summary>
        /// Enum for Return Line 1s
        /// </summary>
        private enum ReturnLine1Settings
        {
            /// <summary>
            /// Each member name is the combo item value, and the name without "RL1_" is the stored
            /// preference value. Renaming a member changes what is saved and breaks loading of
            /// values stored under the old name. Declaration order is the order of the list.
            /// </summary>
            RL1_1,
            RL1_3,
            RL1_5,
            RL1_7,
            RL1_8,
            RL1_9
        }

        /// <summary>
        /// Enum for Return Line 2s
        /// </summary>
        private enum ReturnLine2Settings
        {
            RL2_B,
            RL2_1,
            RL2_2,
            RL2_3,
            RL2_4,
            RL2_5,
            RL2_6,
            RL2_7,
            RL2_8,
            RL2_9
        }

        /// <summary>
        /// Enum for Special Options
        /// </summary>
        private enum SpecialOptionSettings
        {
            /// <summary>
            /// Same naming rule. With the three-character "SO_" prefix removed, a member stores as
            /// a single letter.
            /// </summary>
            SO_A,
            SO_N,
            SO_R,
            SO_S
        }

        #endregion
        #region Retrieve/Send values
        /// <summary>
        /// Gets the value of return line 1
        /// </summary>
        public string ReturnLine1
        {
            get
            {
                // An empty value is normalized to String.Empty. Saving it then needs the
                // prefix-stripping conversion to receive at least four characters.
                if (String.IsNullOrEmpty(this.cboReturnLine1.Value.ToString()))
                {
                    return String.Empty;
                }

                return this.cboReturnLine1.Value.ToString();
            }

            set
            {
                // The value being assigned must be an item value such as "RL1_9", not the stored
                // short form.
                this.cboReturnLine1.Value = value;
            }
        }

        /// <summary>
        /// Gets the value of return line 2
        /// </summary>
        public string ReturnLine2
        {
            get
            {
                if (String.IsNullOrEmpty(this.cboReturnLine2.Value.ToString()))
                {
                    return String.Empty;
                }

                return this.cboReturnLine2.Value.ToString();
            }

            set
            {
                this.cboReturnLine2.Value = value;
            }
        }

        /// <summary>
        /// Gets the value of Special Option
        /// </summary>
        public string SpecialOption
        {
            get
            {
                if (String.IsNullOrEmpty(this.cboSpecialOptions.Value.ToString()))
                {
                    return String.Empty;
                }

                return this.cboSpecialOptions.Value.ToString();
            }

            set
            {
                this.cboSpecialOptions.Value = value;
            }
        }

        /// <summary>
        /// Gets the value of Return Line Order
        /// </summary>
        public string ReturnLineOrder
        {
            get
            {
                // Unlike the combos, this text is saved as typed.
                return this.txtReturnLineOrder.Text;
            }

            set
            {
                this.txtReturnLineOrder.Text = value;
            }
        }

        /// <summary>
        /// Gets the value of Prevent Pound
        /// </summary>
        public bool PreventPound
        {
            get
            {
                return this.chkPreventPound.Checked;
            }

            set
            {
                this.chkPreventPound.Checked = value;
            }
        }

        /// <summary>
        /// Gets the value of Prevent Period
        /// </summary>
        public bool PreventPeriod
        {
            get
            {
                return this.chkPreventPeriod.Checked;
            }

            set
            {
                this.chkPreventPeriod.Checked = value;
            }
        }

        /// <summary>
        /// Gets the value of Prevent Dangling
        /// </summary>
        public bool PreventDangling
        {
            get
            {
                return this.chkPreventDangling.Checked;
            }

            set
            {
                this.chkPreventDangling.Checked = value;
            }
        }

        /// <summary>
        /// Gets the value of Skip Merge
        /// </summary>
        public bool SkipMerge
        {
            get
            {
                return this.chkSkipMerge.Checked;
            }

            set
            {
                this.chkSkipMerge.Checked = value;
            }
        }

        /// <summary>
        /// Gets the value of Skip Firm
        /// </summary>
        public bool SkipFirm
        {
            get
            {
                return this.chkSkipFirm.Checked;
            }

            set
            {
                this.chkSkipFirm.Checked = value;
            }
        }

        /// <summary>
        /// Gets the value of Skip URB
        /// </summary>
        public bool SkipURB
        {
            get
            {
                return this.chkSkipURB.Checked;
            }

            set
            {
                this.chkSkipURB.Checked = value;
            }
        }

        /// <summary>
        /// Gets the value of Skip City State
        /// </summary>
        public bool SkipCityState
        {
            get
            {
                return this.chkSkipCityState.Checked;
            }

            set
            {
                this.chkSkipCityState.Checked = value;
            }
        }
        #endregion Retrieve/Send values

        #region Added constant Values
        /// <summary>
        /// These strings are the keys in the property set. Changing one orphans values already
        /// stored under the old key.
        /// </summary>
        internal const string RETURN_LINE_1 = "ReturnLine1";
        internal const string RETURN_LINE_2 = "ReturnLine2";
        internal const string SPECIAL_OPTION = "SpecialOption";
        internal const string RETURN_LINE_ORDER = "ReturnLineOrder";
        /// <summary>
        /// This default matches the NO flag value.
        /// </summary>
        internal const string RETURN_LINE_ORDER_DEFAULT = "N";
        internal const string PREVENT_POUND = "PreventPound";
        internal const string PREVENT_PERIOD = "PreventPeriod";
        internal const string PREVENT_DANGLING = "PreventDangling";
        internal const string SKIP_MERGE = "SkipMerge";
        internal const string SKIP_FIRM = "SkipFirm";
        internal const string SKIP_URB = "SkipURB";
        internal const string SKIP_CITY_STATE = "SkipCityState";
        //Outputs
        internal const string DISPLAY_OUTPUT_INFO = "DisplayOutputInfo";
        internal const string DISPLAY_STANDARDIZED_OUTPUT_LINES = "DisplayStandardizedOutputLines";
        internal const string DISPLAY_ADDRESS_BLOCKS = "DisplayAddressBlocks";
        internal const string YES = "Y";
        internal const string NO = "N";
        private bool dirty;
        #endregion

        #region Added Dirty, Values, and ResourceManager
        // Used for the string localization system
        private System.Resources.ResourceManager locRM;
        /// <summary>
        /// Shared with the caller through Values. LoadData and SaveChanges read and write this
        /// instance directly, so it must be assigned before either method runs.
        /// </summary>
        private System.Collections.Specialized.NameValueCollection propertySet;
        #endregion


        /// <summary>
        /// Save the changes that have been made to this control into the property set.
        /// </summary>
        internal void SaveChanges()
        {
            // Every key is written on each save, and the indexer replaces any existing value. The
            // combo values are saved with their prefix removed, so what is stored matches what
            // LoadData expects.
            var rl1 = this.ReturnLine1;
            this.propertySet[RETURN_LINE_1] = this.convertRL1Value(rl1, true);

            var rl2 = this.ReturnLine2;
            this.propertySet[RETURN_LINE_2] = this.convertRL2Value(rl2, true);

            var so = this.SpecialOption;
            this.propertySet[SPECIAL_OPTION] = this.convertSpecialOption(so, true);

            var ro = this.ReturnLineOrder;
            this.propertySet[RETURN_LINE_ORDER] = ro;

            // Booleans are stored as "Y" or "N", and LoadData reads only "Y" as true.
            var pp = (this.PreventPound) ? AddrScanOptions.YES : AddrScanOptions.NO;
            this.propertySet[PREVENT_POUND] = pp;

            var pd = (this.PreventPeriod) ? AddrScanOptions.YES : AddrScanOptions.NO;
            this.propertySet[PREVENT_PERIOD] = pd;

            var pv = (this.PreventDangling) ? AddrScanOptions.YES : AddrScanOptions.NO;
            this.propertySet[PREVENT_DANGLING] = pv;

            var sm = (this.SkipMerge) ? AddrScanOptions.YES : AddrScanOptions.NO;
            this.propertySet[SKIP_MERGE] = sm;

            var sf = (this.SkipFirm) ? AddrScanOptions.YES : AddrScanOptions.NO;
            this.propertySet[SKIP_FIRM] = sf;

            var su = (this.SkipURB) ? AddrScanOptions.YES : AddrScanOptions.NO;
            this.propertySet[SKIP_URB] = su;

            var ss = (this.SkipCityState) ? AddrScanOptions.YES : AddrScanOptions.NO;
            this.propertySet[SKIP_CITY_STATE] = ss;
        }


        /// <summary>
        /// Set the resource manager to be used to resolve string
        /// resources for global culture.
        /// </summary>
        internal System.Resources.ResourceManager ResourceManager
        {
            set
            {
                this.locRM = value;
            }
        }

        /// <summary>
        /// Load the changes that have been made to this page
        /// </summary>
        internal void LoadData()
        {
            // Only keys present in the collection are applied. A missing key leaves that control
            // at its constructor default, and keys not listed below are ignored.
            var options = this.propertySet.Keys;
            string preferenceValue;
            foreach (string key in options)
            {
                // Setting a control here can raise the change events wired in the designer, so
                // IsDirty may be true once loading ends.
                switch (key)
                {
                    case RETURN_LINE_1:
                        // The stored value is missing its prefix, so it is converted back to the
                        // enum name that the combo uses as its value.
                        preferenceValue = this.propertySet[key].ToString();
                        this.ReturnLine1 = this.convertRL1Value(preferenceValue);
                        break;
                    case RETURN_LINE_2:
                        preferenceValue = this.propertySet[key].ToString();
                        this.ReturnLine2 = this.convertRL2Value(preferenceValue);
                        break;
                    case SPECIAL_OPTION:
                        preferenceValue = this.propertySet[key].ToString();
                        this.SpecialOption = this.convertSpecialOption(preferenceValue);
                        break;
                    case RETURN_LINE_ORDER:
                        // The return line order is copied verbatim, with no conversion or
                        // validation.
                        this.ReturnLineOrder = this.propertySet[key].ToString();
                        break;
                    case PREVENT_POUND:
                        preferenceValue = this.propertySet[key].ToString();
                        // The comparison is exact and case-sensitive. Only "Y" checks the box, and
                        // any other text, including "y", clears it.
                        this.PreventPound = preferenceValue.Equals(YES);
                        break;
                    case PREVENT_PERIOD:
                        preferenceValue = this.propertySet[key].ToString();
                        this.PreventPeriod = preferenceValue.Equals(YES);
                        break;
                    case PREVENT_DANGLING:
                        preferenceValue = this.propertySet[key].ToString();
                        this.PreventDangling = preferenceValue.Equals(YES);
                        break;
                    case SKIP_MERGE:
                        preferenceValue = this.propertySet[key].ToString();
                        this.SkipMerge = preferenceValue.Equals(YES);
                        break;
                    case SKIP_FIRM:
                        preferenceValue = this.propertySet[key].ToString();
                        this.SkipFirm = preferenceValue.Equals(YES);
                        break;
                    case SKIP_URB:
                        preferenceValue = this.propertySet[key].ToString();
                        this.SkipURB = preferenceValue.Equals(YES);
                        break;
                    case SKIP_CITY_STATE:
                        preferenceValue = this.propertySet[key].ToString();
                        this.SkipCityState = preferenceValue.Equals(YES);
                        break;
                    default:
                        break;
                }
            }
        }
        #region ComboBoxes
        /// <summary>
        /// Loads Return Line 1 Options into the control
        /// </summary>
        private void LoadReturnLine1Options()
        {
            this.cboReturnLine1.Clear();
            
            if (this.cboReturnLine1.ItemCount == 0)
            {                
                // The combo value is the enum name, and the localized text is only shown to the
                // user. Saving and loading depend on the value.
                foreach (string setting in Enum.GetNames(typeof(ReturnLine1Settings)))
                {                    
                    this.cboReturnLine1.AddItem(setting, GlobalAddressValidationControl.ConvertModeToLocalizedString(setting));
                }                
            }

            // The default is chosen through the display text rather than the value, so the
            // resource text has to match the text of one of the items added above.
            this.cboReturnLine1.Text = Properties.Resources.RL1_9;
        }

        /// <summary>
        /// Loads Returns Line 2 Options into the control
        /// </summary>
        private void LoadReturnLine2Options()
        {
            this.cboReturnLine2.Clear();

            if (this.cboReturnLine2.ItemCount == 0)
            {
                foreach (string setting in Enum.GetNames(typeof(ReturnLine2Settings)))
                {
                    this.cboReturnLine2.AddItem(setting, GlobalAddressValidationControl.ConvertModeToLocalizedString(setting));
                }
            }

            this.cboReturnLine2.Text = Properties.Resources.RL2_5;
        }

        /// <summary>
        /// Loads Special Options into the control
        /// </summary>
        private void LoadSpecialOptionComboBox()
        {
            this.cboSpecialOptions.Clear();

            if (this.cboSpecialOptions.ItemCount == 0)
            {
                foreach (string setting in Enum.GetNames(typeof(SpecialOptionSettings)))
                {
                    this.cboSpecialOptions.AddItem(setting, GlobalAddressValidationControl.ConvertModeToLocalizedString(setting));
                }
            }

            // The default special option is matched by display text.
            this.cboSpecialOptions.Text = Properties.Resources.SO_N;
        }

        #endregion
        #region Conversions
        /// <summary>
        /// Converts optionValue to RL1_{optionValue} or {optionValue} if reverse is true.
        /// </summary>
        /// <param name="optionValue">enum setting</param>
        /// <param name="reverse">Flag indicating whether to add the RL1_ or to remove it.</param>
        /// <returns>
        /// The converted RL1 setting with the RL1_ or the enum alone.
        /// </returns>
        private string convertRL1Value(string optionValue, bool reverse = false)
        {
            if (!reverse)
            {
                // Turns a stored value back into a combo value, so a stored "9" selects the item
                // whose value is "RL1_9".
                return "RL1_" + optionValue;
            }
            // Strips the four-character "RL1_" prefix, so "RL1_9" is stored as "9". A value
            // shorter than four characters makes Substring throw, which includes the empty string
            // the ReturnLine1 getter can return.
            return optionValue.Substring(4);
        }

        /// <summary>
        /// Converts optionValue to RL2_{optionValue} or {optionValue} if reverse is true.
        /// </summary>
        /// <param name="optionValue">enum setting</param>
        /// <param name="reverse">Flag indicating whether to add the RL2_ or to remove it.</param>
        /// <returns>
        /// The converted RL2 setting with the RL2_ or the enum alone.
        /// </returns>
        private string convertRL2Value(string optionValue, bool reverse = false)
        {
            if (!reverse)
            {
                return "RL2_" + optionValue;
            }
            // Strips "RL2_" in the same way: "RL2_B" is stored as "B". The four-character minimum
            // applies here too.
            return optionValue.Substring(4);
        }

        /// <summary>
        /// Converts optionValue to SO_{optionValue} or {optionValue} if reverse is true.
        /// </summary>
        /// <param name="optionValue">enum setting</param>
        /// <param name="reverse">Flag indicating whether to add the SO_ or to remove it.</param>
        /// <returns>
        /// The converted Special Option setting with the SO_ or the enum alone.
        /// </returns>
        private string convertSpecialOption(string optionValue, bool reverse = false)
        {
            if (!reverse)
            {
                return "SO_" + optionValue;
            }
            // The "SO_" prefix is only three characters, so "SO_N" is stored as "N". The value
            // must be at least three characters long.
            return optionValue.Substring(3);
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Method to handle control changed event.
        /// </summary>
        /// <param name="sender">The control</param>
        /// <param name="e">the event arguments for the given event</param>
        private void ControlChanged(object sender, System.EventArgs e)
        {
            // Every wired control (checkboxes, combos and the order text box) marks the page as
            // changed. This handler never clears the flag.
            this.IsDirty = true;
        }
        #endregion

        /// <summary>
        /// Gets or sets the flag indicating whether this client should save changes
        /// to account preferences.
        /// </summary>
        internal bool IsDirty
        {
            // This flag is cleared only when something outside this class assigns it.
            get { return this.dirty; }
            set { this.dirty = value; }
        }

        /// <summary>
        /// Gets the values.
        /// </summary>
        /// <value>The values.</value>
        internal System.Collections.Specialized.NameValueCollection Values
        {
            get { return this.propertySet; }
            set { this.propertySet = value; }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializer for the user control.
        /// </summary>
        public AddrScanOptions()
        {
            // This must run first, because it creates the controls and wires ControlChanged to
            // them.
            this.InitializeComponent();

            // The options are filled after the handlers are wired, so these defaults and the text
            // below can raise change events and set IsDirty.
            this.LoadReturnLine1Options();
            this.LoadReturnLine2Options();
            this.LoadSpecialOptionComboBox();
            //Sets return line order to "N" or No
            this.txtReturnLineOrder.Text = AddrScanOptions.RETURN_LINE_ORDER_DEFAULT;
        }
    }
}
