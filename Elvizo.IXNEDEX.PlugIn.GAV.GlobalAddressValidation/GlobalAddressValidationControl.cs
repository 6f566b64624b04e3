namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation
{
    using System;
    using System.Collections.Specialized;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Resources;
    using System.Windows.Forms;
    using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
    using global::Common.Applications.DatabaseResource;
    using System.Data;
    using PlugIn.GAV.GlobalAddressValidation.Properties;

    /// <summary>
    /// Represents the Global Address Validation (GAV) Coder configuration user control.
    /// This user control provides the configuration for the GAV Coder and inherits from
    /// the <see cref="UserControl" />, which supports the basic Enterprise Server Dependensee  
    /// </summary>
    public partial class GlobalAddressValidationControl : Elvizo.IXNEDEX.Controls.UserControl
    {
        #region Constants
        // Used for tracking and logging.
        private const string Product = "Global Address Validation Coder";
        private const string ModuleName = "GlobalAddressValidation";
        private const string ModuleNameUS = "GlobalAddressValidationUS";
        private const string DATASET = "Database.GAV";
        private const string DATASETUS = "Database.GAVUS";

        // Y/N values for check boxes true/false.
        private const string YES = "Y";
        /// <summary>
        /// Check box states are stored as "Y" and "N".
        /// </summary>
        private const string NO = "N";

        // Define the minimum value of what the maximum results can be.
        private const int MAXIMUM_RESULTS_MIN_VALUE = 1;

        // Casing values
        private const string MIXED = "M";
        private const string UPPER = "U";
        private const string LOWER = "L";

        // Processing mode values
        private const string BATCH = "B";
        private const string INTERACTIVE = "I";
        /// <summary>
        /// Two spaces, the pattern FormatRecordOutputType removes.
        /// </summary>
        private const string SPACES = "  ";

        

        // Keys for the properties.
        private const string ENABLE_INTL = "EnableIntl";
        private const string ENABLE_US = "EnableUS";
        private const string OUTPUT_CASING = "Casing";
        private const string CITY_FALLBACK = "CityFallback";
        private const string POSTAL_FALLBACK = "PostalFallback";
        private const string DEFAULT_COUNTRY = "DefaultCountry";
        private const string KEEP_MULTI_MATCH = "KeepMultimatch";
        private const string MAXIMUM_RESULTS = "MaximumResults";
        private const string MATCH_MODE = "MatchMode";
        private const string PREFER_POSTAL_OVER_CITY = "PreferPostalOverCity";
        private const string CLOSE_MATCH = "CloseMatch";

        // Gets the must match keys.
        private const string ADDRESS_NUMBER = "MustMatchAddressNumber";
        private const string STREET = "MustMatchStreet";
        private const string CITY = "MustMatchCity";
        private const string POSTAL_CODE = "MustMatchPostCode";
        private const string STATE_SUBDIVISION = "MustMatchStateProvince";
        private const string STATE = "MustMatchState";
        private const string LOCALITY = "MustMatchLocality";

        // Gets the prefer PO box over street key.
        private const string PREFER_PO_BOX_OVER_STREET = "PreferPOBoxOverStreet";
        // Verimove Data Block code
        private const string VM_DATABLOCK = "VM_Datablock";

        // Keys for the Returning Properties tab pane.
        // Gets the return parsed address key.
        private const string RETURN_PARSED_ADDRESS = "ReturnParsedAddress";
        private const string RETURN_PRECISION = "ReturnPrecision";

        private const string RETURN_MATCH_SCORE = "ReturnMatchScore";
        private const string RETURN_INPUT_ADDRESS = "ReturnInputAddress";
        private const string RETURN_COUNTRY_SCPECIFIC_FIELDS = "ReturnCountrySpecificFields";
        private const string RETURN_RESULT_CODES = "ReturnResultCodes";
        private const string ENABLE_TRILLIUM_PRECESSING = "EnableGlobalAddressingEngine";
        private const string ASSIGN_PRECISELY_ID = "AssignPreciselyID";
        private const string REMOVE_ACCENT_MARKS = "RemoveAccentMarks";

        // Keys for the US Processing Options tab pane.
        private const string RDI_INDICATOR = "Residential_Delivery_Indicator";
        private const string CASS_FLAG = "CASS_Flag";
        private const string ASSIGN_ABBR_CITY = "Assign_Abbr_City";
        private const string REMOVE_NOISE_CHARACTERS = "Remove_Noise_Chars";
        private const string RETURN_INPUT_FIRM = "Return_Input_Firm";
        private const string ALL_STREET_MATCHING = "All_Street_Matching";
        private const string R777_DELIVERABLE = "R777_Deliverable";
        private const string CONVERT_SEC_TO_PMB = "Convert_Sec_To_PMB";
        private const string STANDALONE_UNIT = "StandAloneUnit";
        private const string STANDALONE_PMB = "StandAlonePMB";
        private const string RETURN_ALIAS_STREET = "Return_Alias_Street";
        private const string DUAL_ADDRESS = "Dual_Address";
        private const string ASSIGN_LOT = "Assign_LOT";
        private const string EARLY_WARNING_SYSTEM = "Early_Warning_System";
        private const string SUITELINK_INDICATOR = "SuiteLink_Indicator";
        private const string RETURN_SLK_SECONDARY = "Return_SLK_Secondary";
        private const string LACSLINK_INDICATOR = "LACSLink_Indicator";

        // Keys for the delivery point validation check boxes.
        private const string DPV_INDICATOR = "DPV_Indicator";
        private const string DPV_CMRA = "DPV_CMRA";
        private const string DPV_PBSA = "DPV_PBSA";
        private const string DPV_NO_STAT = "DPV_No_Stat";
        private const string DPV_TIE_BREAK = "DPV_Tie_Break";
        private const string DPV_VACANT = "DPV_Vacant";
        private const string DPV_DNA = "DPV_DNA";
        private const string DPV_THROWBACK = "DPV_Throwback";
        private const string DPV_NSL = "DPV_NSL";
        private const string DPV_NDD = "DPV_NDD";
        private const string DPV_DROP = "DPV_DROP";

        // Keys for the Reporting Tab Pane
        private const string DATA_BLOCKS = "dataBlocks";
        private const string RETURN_ALTERNATE = "returnAlternate";
        private const string RETURN_SETUP_INFO = "returnSetupInfo";
        private const string RETURN_ADS_INFO = "returnAdsInfo";
        private const string RETURN_3553_DATA = "return3553Data";
        private const string RETURN_RUN_STATISTICS = "returnRunStatistics";

        /// <summary>
        /// Same key string as VM_DATABLOCK, so both constants address one entry.
        /// </summary>
        private const string VERIMOVE_DATA_BLOCKS = "VM_Datablock";
        private const string PROCESSING_MODE = "Processing_Mode";
        private const string LOG_LEVEL = "Log_Level";
        private const string SERP_FLAG = "SERP_Flag";
        private const string AMAS_FLAG = "AMAS_Flag";
        #endregion Constants

        /// <summary>
        /// Mailer data dialog title read from Resources.resx.
        /// </summary>
        internal static string MailerDialogTitle
        {
            get { return Resources.MailerDialogTitle; }
        }

        /// <summary>
        /// AddrScan option dialog title read from Resources.resx.
        /// </summary>
        internal static string AddrScanOptionsTitle
        {
            get { return Resources.AddrScanOptionsTitle; }
        }


        /// <summary>
        /// UI local string messages resource manager.
        /// </summary>
        private System.Resources.ResourceManager globalResourceString;

        internal GlobalAddressValidationModel Model { get; set; }

        /// <summary>
        /// The property set.
        /// </summary>
        private NameValueCollection propertySet;

        /// <summary>
        /// Gets or sets the property set.
        /// </summary>
        public NameValueCollection Values
        {
            get
            {
                // Returns the stored collection itself, not a copy. Changes made through it change
                // this control's property set.
                return this.propertySet;
            }

            set
            {
                this.propertySet = value;
            }
        }

        /// <summary>
        /// The plug-in context.
        /// </summary>
        public IPlugInContext _context;

        /// <summary>
        /// Sets the plug-in context.
        /// </summary>
        public IPlugInContext Context
        {
            set
            {
                // Write-only. The value is kept in the public _context field.
                this._context = value;
            }
        }

        /// <summary>
        /// List of available countries read from database.
        /// </summary>
        private List<string> countryList;
        private NameValueCollection reportValues = null;
        private NameValueCollection addrScanValues = null;
        private bool loading = false;
        private bool dirty = false;
        private bool serpChecked = false;
        bool isDBSpecified = false;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is dirty.
        /// </summary>
        /// <value><c>true</c> if this instance is dirty; otherwise, <c>false</c>.</value>
        internal bool IsDirty
        {
            get
            {
                return this.dirty;
            }

            set
            {
                this.dirty = value;
                // Only setting true raises ContentChanged, and every such assignment raises it
                // again. Clearing the flag is silent.
                if (this.dirty)
                {
                    this.OnContentChanged();
                }
            }
        }

        private EventHandler ContentChangedEvent;

        /// <summary>
        /// Event that is raised when content of user control is changed by user.
        /// </summary>
        public event EventHandler ContentChanged
        {
            add
            {
                EventHandler previousHandler;
                EventHandler currentHandler = this.ContentChangedEvent;
                // Lock-free add. Delegate.Combine builds a new delegate, and CompareExchange
                // stores it only if no other thread replaced the field since it was read.
                // Otherwise the loop retries with the newer value.
                do
                {
                    previousHandler = currentHandler;
                    EventHandler combinedHandler = (EventHandler)System.Delegate.Combine(previousHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref ContentChangedEvent, combinedHandler, previousHandler);
                }
                while ((object)(currentHandler) != (object)(previousHandler));
            }
            remove
            {
                EventHandler previousHandler;
                EventHandler currentHandler = this.ContentChangedEvent;
                // Same retry loop for removal. Removing a handler that was never added leaves the
                // delegate unchanged, and the loop ends on its first pass.
                do
                {
                    previousHandler = currentHandler;
                    EventHandler combinedHandler = (EventHandler)System.Delegate.Remove(previousHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange(ref ContentChangedEvent, combinedHandler, previousHandler);
                }
                while ((object)(currentHandler) != (object)(previousHandler));
            }
        }

        #region Properties
        /// <summary>
        /// Gets or sets a value indicating whether enable intl processing.
        /// </summary>
        public bool EnableIntlProcessing
        {
            get
            {
                return this.EnableIntlCheckBox.Checked;
            }
            set
            {
                this.EnableIntlCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether enable us processing.
        /// </summary>
        public bool EnableUSProcessing
        {
            get
            {
                return this.EnableUSCheckBox.Checked;
            }
            set
            {
                this.EnableUSCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets the casing.
        /// </summary>
        public string Casing
        {
            get
            {
                if (string.IsNullOrEmpty(this.outputCasingComboBox.Value.ToString()))
                {
                    return string.Empty;
                }

                return this.outputCasingComboBox.Value.ToString();
            }

            set
            {
                this.outputCasingComboBox.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the default country.
        /// </summary>
        public string DefaultCountry
        {
            get
            {
                // An empty combo box text reads as string.Empty, never null.
                if (!string.IsNullOrEmpty(this.defaultCountryComboBox.Text))
                {
                    return this.defaultCountryComboBox.Text;
                }

                return string.Empty;
            }

            set
            {
                this.SetDefaultCountry(value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether enable trillium precessing.
        /// </summary>
        public bool EnableTrilliumPrecessing
        {
            get
            {
                return this.enableTrilliumCheckBox.Checked;
            }
            set
            {
                this.enableTrilliumCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether city fallback off.
        /// </summary>
        public bool CityFallbackOff
        {
            get
            {
                return this.cityFallbackCheckBox.Checked;
            }
            set
            {
                this.cityFallbackCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether postal fallback off.
        /// </summary>
        public bool PostalFallbackOff
        {
            get
            {
                return this.postalFallbackCheckBox.Checked;
            }
            set
            {
                this.postalFallbackCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether assign precisely id.
        /// </summary>
        public bool AssignPreciselyID
        {
            get
            {
                return this.enablePreciselyIDCheckBox.Checked;
            }
            set
            {
                this.enablePreciselyIDCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether remove accent marks.
        /// </summary>
        public bool RemoveAccentMarks
        {
            get
            {
                return this.removeAccentMarksCheckBox.Checked;
            }
            set
            {
                this.removeAccentMarksCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether prefer postal code over city.
        /// </summary>
        public bool PreferPostalCodeOverCity
        {
            get
            {
                return this.preferPostalCodeOverCityCheckBox.Checked;
            }
            set
            {
                this.preferPostalCodeOverCityCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether prefer po box over street.
        /// </summary>
        public bool PreferPOBoxOverStreet
        {
            get
            {
                return this.preferPOBoxOverStreet.Checked;
            }

            set
            {
                this.preferPOBoxOverStreet.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether VM data block.
        /// </summary>
        public bool VMDataBlock
        {
            get
            {
                return this.VeriMoveDataBlockCheckBox.Checked;
            }

            set
            {
                this.VeriMoveDataBlockCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets the match mode.
        /// </summary>
        public string MatchMode
        {
            get
            {
                if (string.IsNullOrEmpty(this.matchModeComboBox.Value.ToString()))
                {
                    return string.Empty;
                }

                return this.matchModeComboBox.Value.ToString();
            }

            set
            {
                this.matchModeComboBox.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximum results return.
        /// </summary>
        public string MaximumResultsReturn
        {
            get
            {
                // The numeric value is returned as text, for example "5".
                return this.maximumResultsNumericEditor.Value.ToString();
            }

            set
            {
                // Convert.ToInt32 returns 0 for null and throws for non-numeric or out-of-range
                // text. Any exception from the conversion or from the assignment sets the editor
                // to 1. For example, "7" gives 7, while "abc" and "99999999999" both give 1.
                try
                {
                    this.maximumResultsNumericEditor.Value = System.Convert.ToInt32(value);
                }
                catch
                {
                    this.maximumResultsNumericEditor.Value = MAXIMUM_RESULTS_MIN_VALUE;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether parsed address.
        /// </summary>
        public bool ParsedAddress
        {
            get
            {
                return this.parsedAddressCheckBox.Checked;
            }

            set
            {
                this.parsedAddressCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether precision.
        /// </summary>
        public bool Precision
        {
            get
            {
                return this.precisionCheckBox.Checked;
            }

            set
            {
                this.precisionCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether input address.
        /// </summary>
        public bool InputAddress
        {
            get
            {
                return this.inputAddressCheckBox.Checked;
            }

            set
            {
                this.inputAddressCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether country specific fields.
        /// </summary>
        public bool CountrySpecificFields
        {
            get
            {
                return this.countrySpecificCheckBox.Checked;
            }

            set
            {
                this.countrySpecificCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether return result codes.
        /// </summary>
        public bool ReturnResultCodes
        {
            get
            {
                return this.returnResultCodesCheckBox.Checked;
            }

            set
            {
                this.returnResultCodesCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether address number.
        /// </summary>
        public bool AddressNumber
        {
            get
            {
                return this.addressNumberCheckBox.Checked;
            }

            set
            {
                this.addressNumberCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether street.
        /// </summary>
        public bool Street
        {
            get
            {
                return this.streetCheckBox.Checked;
            }

            set
            {
                this.streetCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether city.
        /// </summary>
        public bool City
        {
            get
            {
                return this.cityCheckBox.Checked;
            }

            set
            {
                this.cityCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether city subdivision.
        /// </summary>
        public bool CitySubdivision
        {
            get
            {
                return this.citySubdivisionCheckBox.Checked;
            }

            set
            {
                this.citySubdivisionCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether state province.
        /// </summary>
        public bool StateProvince
        {
            get
            {
                return this.stateProvinceCheckBox.Checked;
            }

            set
            {
                this.stateProvinceCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether state province subdivision.
        /// </summary>
        public bool StateProvinceSubdivision
        {
            get
            {
                return this.stateProvinceSubdivisionCheckBox.Checked;
            }

            set
            {
                this.stateProvinceSubdivisionCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether postal code.
        /// </summary>
        public bool PostalCode
        {
            get
            {
                return this.postCodeCheckBox.Checked;
            }

            set
            {
                this.postCodeCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether CAS s_ flag.
        /// </summary>
        public bool CASS_Flag
        {
            get
            {
                return this.CASSFlagCheckBox.Checked;
            }

            set
            {
                this.CASSFlagCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether assign abbr city.
        /// </summary>
        public bool AssignAbbrCity
        {
            get
            {
                return this.AssignAbbrCityCheckBox.Checked;
            }

            set
            {
                this.AssignAbbrCityCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether remove noise char.
        /// </summary>
        public bool RemoveNoiseChar
        {
            get
            {
                return this.RemoveNoiseCharCheckBox.Checked;
            }

            set
            {
                this.RemoveNoiseCharCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether return input firm.
        /// </summary>
        public bool ReturnInputFirm
        {
            get
            {
                return this.returnInputFirmCheckBox.Checked;
            }

            set
            {
                this.returnInputFirmCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether all street matching.
        /// </summary>
        public bool allStreetMatching
        {
            get
            {
                return this.allStreetMatchingCheckBox.Checked;
            }

            set
            {
                this.allStreetMatchingCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether r777 deliverable.
        /// </summary>
        public bool r777Deliverable
        {
            get
            {
                return this.r777DeliverableCheckBox.Checked;
            }

            set
            {
                this.r777DeliverableCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether convert secondaryto PMB.
        /// </summary>
        public bool convertSecondarytoPMB
        {
            get
            {
                return this.convertSecondarytoPMBCheckBox.Checked;
            }

            set
            {
                this.convertSecondarytoPMBCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether save unit in separate field.
        /// </summary>
        public bool saveUnitinSeparateField
        {
            get
            {
                return this.saveUnitinSeparateFieldCheckBox.Checked;
            }

            set
            {
                this.saveUnitinSeparateFieldCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether save PMB in separate field.
        /// </summary>
        public bool savePMBinSeparateField
        {
            get
            {
                return this.savePMBinSeparateFieldCheckBox.Checked;
            }

            set
            {
                this.savePMBinSeparateFieldCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets the return alias street.
        /// </summary>
        public string ReturnAliasStreet
        {
            get
            {
                if (string.IsNullOrEmpty(this.ReturnAliasStreetComboBox.Value.ToString()))
                {
                    return string.Empty;
                }

                return this.ReturnAliasStreetComboBox.Value.ToString();
            }

            set
            {
                this.ReturnAliasStreetComboBox.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the dual address.
        /// </summary>
        public string DualAddress
        {
            get
            {
                if (string.IsNullOrEmpty(this.DualAddressComboBox.Value.ToString()))
                {
                    return string.Empty;
                }

                return this.DualAddressComboBox.Value.ToString();
            }

            set
            {
                this.DualAddressComboBox.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the return suite link secondary.
        /// </summary>
        public string ReturnSuiteLinkSecondary
        {
            get
            {
                if (string.IsNullOrEmpty(this.ReturnSuiteLinkSecondaryComboBox.Value.ToString()))
                {
                    return string.Empty;
                }

                return this.ReturnSuiteLinkSecondaryComboBox.Value.ToString();
            }

            set
            {
                this.ReturnSuiteLinkSecondaryComboBox.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the log level.
        /// </summary>
        public string LogLevel
        {
            get
            {
                if (string.IsNullOrEmpty(this.LogLevelComboBox.Value.ToString()))
                {
                    return string.Empty;
                }

                return this.LogLevelComboBox.Value.ToString();
            }

            set
            {
                this.LogLevelComboBox.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the processing mode.
        /// </summary>
        public string ProcessingMode
        {
            get
            {
                // Only two states exist: interactive gives "I", and anything else gives "B".
                if (this.radioButtonInteractive.Checked)
                {
                    return INTERACTIVE;
                }
                else
                {
                    return BATCH;
                }
            }

            set
            {
                // Any value other than exactly "I" selects batch, including null, empty and
                // lower-case "i".
                if (value == INTERACTIVE)
                {
                    this.radioButtonInteractive.Checked = true;
                }
                else
                {
                    this.radioButtonBatch.Checked = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether assign LOT codes.
        /// </summary>
        public bool AssignLOTCodes
        {
            get
            {
                return this.AssignLOTCodesCheckBox.Checked;
            }

            set
            {
                this.AssignLOTCodesCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether early warning system.
        /// </summary>
        public bool EarlyWarningSystem
        {
            get
            {
                return this.EarlyWarningSystemCheckBox.Checked;
            }

            set
            {
                this.EarlyWarningSystemCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether residential delivery indicator.
        /// </summary>
        public bool ResidentialDeliveryIndicator
        {
            get
            {
                return this.ResidentialDeliveryIndicatorCheckBox.Checked;
            }

            set
            {
                this.ResidentialDeliveryIndicatorCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether suite link.
        /// </summary>
        public bool SuiteLink
        {
            get
            {
                return this.SuiteLinkCheckBox.Checked;
            }

            set
            {
                this.SuiteLinkCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether LACS link.
        /// </summary>
        public bool LACSLink
        {
            get
            {
                return this.LACSLinkCheckBox.Checked;
            }

            set
            {
                this.LACSLinkCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether delivery point validation.
        /// </summary>
        public bool DeliveryPointValidation
        {
            get
            {
                return this.DeliveryPointValidationCheckBox.Checked;
            }

            set
            {
                this.DeliveryPointValidationCheckBox.Checked = value;
                // Also enables or disables the ten DPV sub-option boxes. Their checked states are
                // left as they are.
                this.SetDPVEnabled(value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether CMRA.
        /// </summary>
        public bool CMRA
        {
            get
            {
                return this.CMRACheckBox.Checked;
            }

            set
            {
                this.CMRACheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether PBSA.
        /// </summary>
        public bool PBSA
        {
            get
            {
                return this.PBSACheckBox.Checked;
            }

            set
            {
                this.PBSACheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether no stat.
        /// </summary>
        public bool NoStat
        {
            get
            {
                return this.NoStatCheckBox.Checked;
            }

            set
            {
                this.NoStatCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether tie break.
        /// </summary>
        public bool TieBreak
        {
            get
            {
                return this.TieBreakCheckBox.Checked;
            }

            set
            {
                this.TieBreakCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether vacant.
        /// </summary>
        public bool Vacant
        {
            get
            {
                return this.VacantCheckBox.Checked;
            }

            set
            {
                this.VacantCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether door not accessible.
        /// </summary>
        public bool DoorNotAccessible
        {
            get
            {
                return this.DoorNotAccessibleCheckBox.Checked;
            }

            set
            {
                this.DoorNotAccessibleCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether throwback.
        /// </summary>
        public bool Throwback
        {
            get
            {
                return this.ThrowbackCheckBox.Checked;
            }

            set
            {
                this.ThrowbackCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether no secure location.
        /// </summary>
        public bool NoSecureLocation
        {
            get
            {
                return this.NoSecureLocationCheckBox.Checked;
            }

            set
            {
                this.NoSecureLocationCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether non delivery days.
        /// </summary>
        public bool NonDeliveryDays
        {
            get
            {
                return this.NonDeliveryDaysCheckBox.Checked;
            }

            set
            {
                this.NonDeliveryDaysCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether DPV drop.
        /// </summary>
        public bool DPVDrop
        {
            get
            {
                return this.dpvDropCheckBox.Checked;
            }

            set
            {
                this.dpvDropCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether serp enable.
        /// </summary>
        public bool SerpEnable
        {
            get
            {
                return this.serpFlagCheckBox.Checked;
            }
            set
            {
                this.serpFlagCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether amas enable.
        /// </summary>
        public bool AMASEnable
        {
            get
            {
                return this.amasCheckBox.Checked;
            }
            set
            {
                this.amasCheckBox.Checked = value;
            }
        }
        #endregion

        /// <summary>
        /// Stores filename extension to know what kind of file it is.
        /// </summary>
        private string _fileExtension;

        /// <summary>
        /// Stores status of last execution to know how to update gui.
        /// </summary>
        private bool _success = true;

        /// <summary>
        /// Handles events from the mailer data dialog
        /// </summary>
        private MailerDataDialog mailerDataDialog = null;        

        /// <summary>
        /// Handles events from the addrScan option dialog
        /// </summary>
        private AddrScanOptions addrScanDialog = null;

        /// <summary>
        /// Boolean indicating whether a new database was selected
        /// </summary>
        private bool DBSpecified = false;

        /// <summary>
        /// Boolean indicating database is specified for GAMUS
        /// </summary>
        private bool USDBSpecified = false;

        /// <summary>
        /// Dialog control for the mailer data dialog
        /// </summary>
        private IDialog dialogInstance = null;

        /// <summary>
        /// Dialog control for the AddrScan options view.
        /// </summary>
        private IDialog addrDialogInstance = null;

        /// <summary>
        /// Part of the mailer data dialog box for displaying error messages.
        /// </summary>
        private IPlugInLog _plugInLog;

        /// <summary>
        /// Helper for accessing resource file
        /// </summary>
        private ResourceManager locRM = null;

        #region Controls
        private Elvizo.IXNEDEX.Controls.TabControl tabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Elvizo.IXNEDEX.Controls.CheckBox CASSFlagCheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox AssignAbbrCityCheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox RemoveNoiseCharCheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox returnInputFirmCheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox allStreetMatchingCheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox r777DeliverableCheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox convertSecondarytoPMBCheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox saveUnitinSeparateFieldCheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox savePMBinSeparateFieldCheckBox;
        private Elvizo.IXNEDEX.Controls.ComboBox ReturnAliasStreetComboBox;
        private Elvizo.IXNEDEX.Controls.ComboBox DualAddressComboBox;
        private Elvizo.IXNEDEX.Controls.Label lblProcessingOptionsReturnAlias;
        private Elvizo.IXNEDEX.Controls.Label lblrocessingOptionsDualAddress;
        private System.Windows.Forms.Label label2;
        private Elvizo.IXNEDEX.Controls.ComboBox LogLevelComboBox;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private global::Common.Applications.DatabaseResource.Databases.DatabaseControl GAVDatabaseControl;
        private Elvizo.IXNEDEX.Controls.BevelLabel bevelLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor defaultCountryComboBox;
        private System.Windows.Forms.Label defautCountryLabel;
        private System.Windows.Forms.CheckBox cityFallbackCheckBox;
        private System.Windows.Forms.CheckBox postalFallbackCheckBox;
        private System.Windows.Forms.Label matchModeLabel;
        private Elvizo.IXNEDEX.Controls.ComboBox matchModeComboBox;
        private System.Windows.Forms.CheckBox preferPostalCodeOverCityCheckBox;
        private System.Windows.Forms.CheckBox preferPOBoxOverStreet;
        private System.Windows.Forms.Label returnMultipleAddressesLabel;
        private Elvizo.IXNEDEX.Controls.NumericEditor maximumResultsNumericEditor;
        private System.Windows.Forms.CheckBox streetCheckBox;
        private System.Windows.Forms.CheckBox addressNumberCheckBox;
        private System.Windows.Forms.CheckBox cityCheckBox;
        private System.Windows.Forms.CheckBox stateProvinceSubdivisionCheckBox;
        private System.Windows.Forms.CheckBox stateProvinceCheckBox;
        private System.Windows.Forms.CheckBox citySubdivisionCheckBox;
        private System.Windows.Forms.CheckBox postCodeCheckBox;
        private Elvizo.IXNEDEX.Controls.BevelLabel bevelLabel2;
        private Elvizo.IXNEDEX.Controls.BevelLabel bevelLabel3;
        private System.Windows.Forms.CheckBox inputAddressCheckBox;
        private System.Windows.Forms.CheckBox matchScoreCheckBox;
        private System.Windows.Forms.CheckBox parsedAddressCheckBox;
        private System.Windows.Forms.CheckBox precisionCheckBox;
        private System.Windows.Forms.CheckBox countrySpecificCheckBox;
        private System.Windows.Forms.Label casingLevelLabel;
        private Elvizo.IXNEDEX.Controls.ComboBox outputCasingComboBox;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private Elvizo.IXNEDEX.Controls.CheckBox AssignLOTCodesCheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox EarlyWarningSystemCheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox ResidentialDeliveryIndicatorCheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox LACSLinkCheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox SuiteLinkCheckBox;
        private Elvizo.IXNEDEX.Controls.Label label1;
        private Elvizo.IXNEDEX.Controls.ComboBox ReturnSuiteLinkSecondaryComboBox;
        private Elvizo.IXNEDEX.Controls.CheckBox DeliveryPointValidationCheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox CMRACheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox PBSACheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox NoStatCheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox TieBreakCheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox VacantCheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox DoorNotAccessibleCheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox ThrowbackCheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox NoSecureLocationCheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox NonDeliveryDaysCheckBox;
        private Elvizo.IXNEDEX.Controls.BevelLabel bevelLabel4;
        private Elvizo.IXNEDEX.Controls.Button btnMailerData;
        private Elvizo.IXNEDEX.Controls.Button btnAddrScanOptions;
        private System.Windows.Forms.Label label3;
        private global::Common.Applications.DatabaseResource.Databases.DatabaseControl GAMUSDatabaseControl;
        private System.Windows.Forms.CheckBox EnableIntlCheckBox;
        private System.Windows.Forms.CheckBox EnableUSCheckBox;
        private Elvizo.IXNEDEX.Controls.CheckBox VeriMoveDataBlockCheckBox;
        private System.Windows.Forms.CheckBox returnResultCodesCheckBox;
        private System.Windows.Forms.CheckBox enableTrilliumCheckBox;
        private System.Windows.Forms.CheckBox enablePreciselyIDCheckBox;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private CanMailerDataControl canMailerDataControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.CheckBox serpFlagCheckBox;
        private Elvizo.IXNEDEX.Controls.Label lblProcessingMode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButtonBatch;
        private System.Windows.Forms.RadioButton radioButtonInteractive;
        private Elvizo.IXNEDEX.Controls.CheckBox dpvDropCheckBox;
        private System.Windows.Forms.CheckBox removeAccentMarksCheckBox;
        private System.Windows.Forms.CheckBox amasCheckBox;
        #endregion Controls

        /// <summary>
        /// Update control's Datatable
        /// </summary>
        private void UpdateControlsDatatable()
        {
            // These tag strings equal the key constants above. Keep both the same when renaming a
            // key.
            this.EnableIntlCheckBox.Tag = "EnableIntl";
            this.outputCasingComboBox.Tag = "Casing";
            this.defaultCountryComboBox.Tag = "DefaultCountry";
            this.cityFallbackCheckBox.Tag = "CityFallback";
            this.postalFallbackCheckBox.Tag = "PostalFallback";
            // The maximum-results key is held by the label, not by the numeric editor.
            this.returnMultipleAddressesLabel.Tag = "MaximumResults";
            this.matchModeComboBox.Tag = "MatchMode";
            this.preferPostalCodeOverCityCheckBox.Tag = "PreferPostalOverCity";
            this.enablePreciselyIDCheckBox.Tag = "AssignPreciselyID";
            // Address number is checked by default each time the control is built.
            this.AddressNumber = true;
            this.addressNumberCheckBox.Tag = "MustMatchAddressNumber";
            this.addressNumberCheckBox.Tag = "MustMatchAddressNumber";
            this.streetCheckBox.Tag = "MustMatchStreet";
            this.cityCheckBox.Tag = "MustMatchCity";
            this.postCodeCheckBox.Tag = "MustMatchPostCode";
            this.stateProvinceSubdivisionCheckBox.Tag = "MustMatchStateProvince";
            this.stateProvinceCheckBox.Tag = "MustMatchState";
            this.citySubdivisionCheckBox.Tag = "MustMatchLocality";
            this.preferPOBoxOverStreet.Tag = "PreferPOBoxOverStreet";
            this.VeriMoveDataBlockCheckBox.Tag = "VM_Datablock";
            this.parsedAddressCheckBox.Tag = "ReturnParsedAddress";
            this.precisionCheckBox.Tag = "ReturnPrecision";

            this.matchScoreCheckBox.Tag = "ReturnMatchScore";
            this.inputAddressCheckBox.Tag = "ReturnInputAddress";
            this.countrySpecificCheckBox.Tag = "ReturnCountrySpecificFields";
            this.returnResultCodesCheckBox.Tag = "ReturnResultCodes";
            this.enableTrilliumCheckBox.Tag = "EnableGlobalAddressingEngine";
            this.CASSFlagCheckBox.Tag = "CASS_Flag";
            this.AssignAbbrCityCheckBox.Tag = "Assign_Abbr_City";
            this.RemoveNoiseCharCheckBox.Tag = "Remove_Noise_Chars";
            this.returnInputFirmCheckBox.Tag = "Return_Input_Firm";
            this.allStreetMatchingCheckBox.Tag = "All_Street_Matching";
            this.r777DeliverableCheckBox.Tag = "R777_Deliverable";
            this.convertSecondarytoPMBCheckBox.Tag = "Convert_Sec_To_PMB";
            this.saveUnitinSeparateFieldCheckBox.Tag = "StandAloneUnit";
            this.savePMBinSeparateFieldCheckBox.Tag = "StandAlonePMB";
            this.ReturnAliasStreetComboBox.Tag = "Return_Alias_Street";

            this.DualAddressComboBox.Tag = "Dual_Address";
            this.AssignLOTCodesCheckBox.Tag = "Assign_LOT";
            this.EarlyWarningSystemCheckBox.Tag = "Early_Warning_System";
            this.LogLevelComboBox.Tag = "Log_Level";
            this.ResidentialDeliveryIndicatorCheckBox.Tag = "Residential_Delivery_Indicator";
            this.SuiteLinkCheckBox.Tag = "SuiteLink_Indicator";
            this.ReturnSuiteLinkSecondaryComboBox.Tag = "Return_SLK_Secondary";
            this.LACSLinkCheckBox.Tag = "LACSLink_Indicator";
            this.DeliveryPointValidationCheckBox.Tag = "DPV_Indicator";
            this.CMRACheckBox.Tag = "DPV_CMRA";
            this.PBSACheckBox.Tag = "DPV_PBSA";
            this.NoStatCheckBox.Tag = "DPV_No_Stat";
            this.TieBreakCheckBox.Tag = "DPV_Tie_Break";
            this.VacantCheckBox.Tag = "DPV_Vacant";
            this.DoorNotAccessibleCheckBox.Tag = "DPV_DNA";
            this.ThrowbackCheckBox.Tag = "DPV_Throwback";
            this.NoSecureLocationCheckBox.Tag = "DPV_NSL";
            this.NonDeliveryDaysCheckBox.Tag = "DPV_NDD";
            this.amasCheckBox.Tag = "AMAS_Flag";
            this.dpvDropCheckBox.Tag = "DPV_DROP";

            this.serpFlagCheckBox.Tag = "SERP_Flag";
            // The processing-mode key sits on the label. The radio buttons carry no tag.
            this.lblProcessingMode.Tag = "Processing_Mode";
        }

        #region Helper Methods
        /// <summary>
        /// Formats just the record output type (RO) field.  Because it was not correct to update the table, and have the jobs fail
        /// this function will only update exported file.
        /// </summary>
        /// <param name="outputType">
        /// The output type.
        /// </param>
        /// <returns>
        /// The function removes the spaces between the words in the RO field. e.g. (USA Alignment, International Alignment, Diagnostic, No Match to Exception).
        /// </returns>
        private string FormatRecordOutputType(string outputType)
        {
            // Only two-space runs are removed, left to right. "USA  Alignment" becomes
            // "USAAlignment", a single space stays, and three spaces leave one. A null outputType
            // throws.
            return outputType.Replace(SPACES, string.Empty);
        }
        #endregion Helper Methods
    }
}
