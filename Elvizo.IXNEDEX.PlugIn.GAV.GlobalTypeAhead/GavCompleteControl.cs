/*
 * Hosts a settings panel that copies a name/value property set into editors for database, default
 * country, search type, fuzzy match, maximum candidates and an address-number flag, then writes
 * the edits back. The constructor fills the search-type and fuzzy-match lists from enum names.
 * Initialize and the Values, Context and Model setters must run before LoadData, which picks the
 * database, builds the country list for it and then applies the stored keys while the loading flag
 * is set. Edits raise ContentChanged through IsDirty. SaveData writes every key back, and Validate
 * checks the database and then the country.
 */
using Common.Applications.DatabaseResource.Databases;
using Common.Applications.DatabaseResource.Interfaces;

namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalTypeAhead
{
    using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
    using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
    using Elvizo.IXNEDEX.PlugIn.GAV.GlobalTypeAhead.Properties;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public class GavCompleteControl : UserControl
    {
        /// <summary>
        /// Both are passed to the DatabaseService that LoadDatabases creates.
        /// </summary>
        private const string Product = "Global Address Validation Coder";
        private const string ModuleName = "GlobalAddressValidation";
        /// <summary>
        /// These keys are shared by LoadData, which reads them, and SaveData, which writes them, so
        /// renaming one breaks round-tripping of stored settings.
        /// </summary>
        private const string DATASET = "Database";
        private const string MAX_CANDIDATES = "MaxCandidates";
        private const string SEARCH_LEVEL = "SearchLevel";
        private const string FUZZY_MATCH = "FuzzyMatch";
        private const string DEFAULT_COUNTRY = "DefaultCountry";
        private const string MATCH_ON_ADDRESS_NUMBER = "MatchOnAddressNumber";
        /// <summary>
        /// IsBlankValue treats this two-space text as an empty editor, since the editor's prompt
        /// character is a space and its two positions hold up to 99.
        /// </summary>
        private const string SPACES = "  ";
        /// <summary>
        /// Fallback used by the MaxCandidates setter when the text does not convert, e.g. "abc"
        /// gives 1 while "25" gives 25.
        /// </summary>
        private const int MAX_CANDIDATES_MIN_VALUE = 1;
        /// <summary>
        /// Stored form of MatchonAddressNumber; LoadData treats only an exact "Y" as true, so "y"
        /// or "Yes" load as unchecked.
        /// </summary>
        private const string YES = "Y";
        private const string NO = "N";
        /// <summary>
        /// Each name is both an item value in the search-type list and the resource key for its
        /// shown text, and declaration order gives the list order.
        /// </summary>
        private enum SearchTypeSettings
        {
            Address,
            POI,
            City,
            State,
            Postal
        };

        /// <summary>
        /// Names double as item values and resource keys, as with SearchTypeSettings; an underscore
        /// name such as Soft_Match is the stored value.
        /// </summary>
        private enum FuzzyMatchSettings
        {
            None,
            Hard_Match,
            Soft_Match
        };

        /// <summary>
        /// Raised with string.Empty as sender, so handlers cannot rely on sender being this
        /// control.
        /// </summary>
        public event EventHandler ContentChanged;

        /// <summary>
        /// LoadData and the database handler call into this model when a database is selected, so
        /// it must be assigned before them.
        /// </summary>
        internal GavCompleteModel Model { get; set; }
        public IPlugInContext _context;
        private IPlugInLog _plugInLog;
        private string _fileExtension;
        private bool _success;
        private NameValueCollection propertySet;

        // This is bool work around to prevent adding grid events
        private bool loading;

        private bool dirty;
        /// <summary>
        /// Set in LoadData from whether the property set named a database; SetDefaultCountry
        /// reports an unlisted country only when this is true.
        /// </summary>
        private bool DBSpecified;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private global::Common.Applications.DatabaseResource.Databases.DatabaseControl gcDatabaseControl;
        private Elvizo.IXNEDEX.Controls.NumericEditor numericEditorMaxCandidates;
        private Elvizo.IXNEDEX.Controls.BevelLabel bevelLabel1;
        private System.Windows.Forms.Label label1;
        private Elvizo.IXNEDEX.Controls.ComboBox comboBoxFuzzyMatch;
        private Elvizo.IXNEDEX.Controls.ComboBox comboBoxSearchType;
        private System.Windows.Forms.Label lblSearchType;
        private System.Windows.Forms.Label labelFuzzyMatch;
        private System.Windows.Forms.Label labelDefaultCountry;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboBoxDefaultCountry;
        private Elvizo.IXNEDEX.Controls.CheckBox checkBoxMatchOnAddressNumber;

        public NameValueCollection Values
        {
            get { return propertySet; }
            set { propertySet = value; }
        }

        public IPlugInContext Context
        {
            set { _context = value; }
        }

        /// <summary>
        /// Setting true raises ContentChanged on every assignment, even if already dirty; setting
        /// false raises nothing.
        /// </summary>
        internal bool IsDirty
        {
            get
            {
                return dirty;
            }
            set
            {
                dirty = value;
                if (dirty)
                {
                    OnContentChanged();
                }
            }
        }

        public string SearchType
        {
            get { return GetSearchType(); }
            set { this.comboBoxSearchType.Value = value; }
        }

        public string MaxCandidates
        {
            get
            {
                return numericEditorMaxCandidates.Value.ToString();
            }
            set
            {
                try
                {
                    numericEditorMaxCandidates.Value = Convert.ToInt32(value);
                }
                catch
                {
                    numericEditorMaxCandidates.Value = MAX_CANDIDATES_MIN_VALUE;
                }              
            }
        }

        public string FuzzyMatch
        {
            get 
            {
                return string.IsNullOrEmpty(this.comboBoxFuzzyMatch.Value.ToString()) ? string.Empty : this.comboBoxFuzzyMatch.Value.ToString(); 
            }
            set
            {
                this.comboBoxFuzzyMatch.Value = value;
                
            }
        }

        /// <summary>
        /// Returns the shown text, not the item value, so the saved country is the title-cased
        /// display name unless the user typed something else.
        /// </summary>
        public string DefaultCountry
        {
            get 
            {
                return !string.IsNullOrEmpty(this.comboBoxDefaultCountry.Text) ? this.comboBoxDefaultCountry.Text : string.Empty;
            }
            set 
            {
                SetDefaultCountry(value);
            }
        }

        /// <summary>
        /// Only LoadData sets this; user changes reach it through the check box, whose
        /// CheckedChanged goes to ControlChanged.
        /// </summary>
        public bool MatchonAddressNumber
        {
            get
            {
                return this.checkBoxMatchOnAddressNumber.Checked;
            }
            private set
            {
                this.checkBoxMatchOnAddressNumber.Checked = value;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public GavCompleteControl()
        {
            // Must run first because it creates every control the following lines use.
            InitializeComponent();
            //localizing text
            gcDatabaseControl.DatabaseLabel = Resources.DatabaseLabel;
            comboBoxDefaultCountry.NullText = Resources.DefaultCountryNullText;
            // The two fixed lists are filled once per instance here, not in LoadData, so reloading
            // keeps them.
            LoadFuzzyMatch();
            LoadSearchType();
        }

        /// <summary>
        /// Initialization fuction to intialize member variables
        /// </summary>
        internal void Initialize(IPlugInContext context)
        {
            _context = context;
            // Each call adds another handler, so calling Initialize twice runs
            // GcDatabaseControl_ContentChanged twice per change.
            gcDatabaseControl.ContentChanged += GcDatabaseControl_ContentChanged;
        }
        /// <summary>
        /// Loading the complete control with all the data fields present here
        /// </summary>
        public void LoadData()
        {
            // While true, ControlChanged ignores programmatic sets; the numeric and country
            // handlers do not consult it and can still raise ContentChanged.
            loading = true;
            // Databases load first so SelectedDatabase exists for the country list, and the list
            // is built before the loop so SetDefaultCountry can check membership.
            LoadDatabases();
            UpdateDefaultCountries();
            // Computed before the loop because the DEFAULT_COUNTRY case reads it.
            DBSpecified = !string.IsNullOrEmpty(propertySet[DATASET]) ? true : false;
            
            // Keys not named in the switch are ignored; a missing key leaves its editor at the
            // default, e.g. 99 candidates, Address search or None fuzzy match.
            foreach (var key in propertySet.Keys)
            {
                string value = string.Empty;
                switch (key as string)
                {    
                    case MAX_CANDIDATES:
                        value = propertySet[key as string].ToString();
                        MaxCandidates = value;
                        break;
                    case SEARCH_LEVEL:
                        value = propertySet[key as string].ToString();
                        SearchType = value;
                        break;
                    case FUZZY_MATCH:
                        value = propertySet[key as string].ToString();
                        FuzzyMatch = value;
                        break;
                    case DEFAULT_COUNTRY:
                        value = propertySet[key as string].ToString();
                        DefaultCountry = value;
                        break;
                    case MATCH_ON_ADDRESS_NUMBER:
                        value = propertySet[key as string].ToString();
                        MatchonAddressNumber = value.Equals(YES) ? true : false;
                        break;                 
                }
            }            
            loading = false;            
        }

        /// <summary>
        /// Store data functionality 
        /// </summary>
        public void SaveData()
        {
            // The database control supplies the value stored under the Database key.
            var value = gcDatabaseControl.SaveData();
            propertySet[DATASET] = value;
            
            value = DefaultCountry;
            propertySet[DEFAULT_COUNTRY] = value;
            
            SaveGavCompleteOptionsData();
            SaveSearchRestrictionsData();
            SaveDataSourceData();
        }
        /// <summary>
        /// Converts the values(search type / fuzzy match) pulled from configuration file
        /// to localized language
        /// </summary>
        public static string ConvertModeToLocalizedString(string mode)
        {
            // ResourceManager.GetString returns null for a key with no resource, so an enum name
            // without a matching resource gets no display text.
            return Resources.ResourceManager.GetString(mode.ToString());
        }

        /// <summary>
        /// Validation Check for the control
        /// </summary>
        public IValidationResult Validate(bool skipFields = false)
        {
            // Because of the else-if, at most one message is produced: country is checked only
            // once a database is selected, and the result is valid only when the list is empty.
            List<string> validationErrors = new List<string>();            
            if (gcDatabaseControl.SelectedDatabase == null || string.IsNullOrEmpty(gcDatabaseControl.SelectedDatabase.Name))
            {
                validationErrors.Add(Resources.DatabaseNameMissing);
            }
            else if (this.comboBoxDefaultCountry.Value == null || string.IsNullOrEmpty(this.comboBoxDefaultCountry.Value.ToString()))
            {
                validationErrors.Add(Resources.DefaultCountryMissing);
            }      
            return new ValidationResult(validationErrors.ToArray(), validationErrors.Count == 0);
        }

        protected void OnContentChanged()
        {            
            if (ContentChanged != null)
                ContentChanged(string.Empty, EventArgs.Empty);
        }        

        private void SetSearchType(string value)
        {
            this.comboBoxSearchType.Value = value.ToString();
        }

        private string GetSearchType()
        {
            return this.comboBoxSearchType.Value.ToString();
        }

        private void ControlChanged(object sender, EventArgs e)
        {
            // Wired to the check box and both fixed combo boxes; the first real edit after loading
            // marks the control dirty and notifies listeners.
            if (!loading)
                IsDirty = true;
        }

        /// <summary>
        /// Save data source details.
        /// </summary>
        private void SaveDataSourceData()
        {            
        }

        /// <summary>
        /// Save search restrictions settings
        /// </summary>
        private void SaveSearchRestrictionsData()
        {            
            string value = FuzzyMatch;            
            propertySet[FUZZY_MATCH] = value;
        }

        /// <summary>
        /// Store the gav candidates data into the property set
        /// </summary>
        private void SaveGavCompleteOptionsData()
        {            
            string value = MaxCandidates;
            propertySet[MAX_CANDIDATES] = value;
                
            value = SearchType;
            propertySet[SEARCH_LEVEL] = value;
            
            // Converts the flag to the Y/N form LoadData reads back.
            value = MatchonAddressNumber ? YES : NO;
            propertySet[MATCH_ON_ADDRESS_NUMBER] = value;
        }
        
        /// <summary>
        /// Load all registered databases here       
        /// </summary>        
        private void LoadDatabases()
        {                        
            // A new service is built on every LoadData from Product, ModuleName and the context,
            // so Context must be set first.
            gcDatabaseControl.DatabaseService = new DatabaseService(Product, ModuleName, _context);

            gcDatabaseControl.Initialize(_context);
            // The stored database name is passed in, which may be null when the property set has
            // no Database key.
            gcDatabaseControl.LoadData(propertySet[DATASET]);
            gcDatabaseControl.DatabaseService.GetAllDBProperties();
        }

        /// <summary>
        /// Load the fuzzy match highest precedence settings
        /// </summary>
        private void LoadFuzzyMatch()
        {
            comboBoxFuzzyMatch.Clear();
            if(comboBoxFuzzyMatch.ItemCount == 0)
            {
                foreach (string mode in Enum.GetNames(typeof(FuzzyMatchSettings)))
                {
                    comboBoxFuzzyMatch.AddItem(mode, ConvertModeToLocalizedString(mode));//put into combo editor -> datasource for Fuzzymatch control
                }
            }
            // Selects the None entry by its localized text as the initial choice.
            comboBoxFuzzyMatch.Text = Resources.None;
        }

        /// <summary>
        /// Load the Search Type priotity 
        /// </summary>
        private void LoadSearchType()
        {                   
            comboBoxSearchType.Clear();
            if (comboBoxSearchType.ItemCount == 0)
            {
                foreach (string mode in Enum.GetNames(typeof (SearchTypeSettings)))
                {
                    comboBoxSearchType.AddItem(mode, ConvertModeToLocalizedString(mode));
                }
            }
            // Address is the initial search type until LoadData applies a stored one.
            comboBoxSearchType.Text = Resources.Address;
        }
   
        /// <summary>
        /// Load/refresh all available countries
        /// </summary>
        private void UpdateDefaultCountries()
        {
            // With no database selected the existing country list is kept, not cleared.
            if (gcDatabaseControl.SelectedDatabase == null)
            {
                return;
            }
            // The next step reads Model.configuredCountiesList, so this call is relied on to
            // refresh it for the named database.
            Model.GetConfiguredCountriesList(gcDatabaseControl.SelectedDatabase.Name);
            LoadDeafultCountryList();
        }

        private void LoadDeafultCountryList()
        {
            comboBoxDefaultCountry.Items.Clear();
            if (comboBoxDefaultCountry.Items.Count == 0)
            {
                var textInfo = CultureInfo.CurrentCulture.TextInfo;
                foreach (KeyValuePair<string, string> kvp in Model.configuredCountiesList)
                {                    
                    // Keys stay as given while names are lowered first because ToTitleCase leaves
                    // all-caps words unchanged, e.g. "UNITED STATES" becomes "united states" then
                    // "United States".
                    comboBoxDefaultCountry.Items.Add(kvp.Key, textInfo.ToTitleCase(kvp.Value.ToLower()));
                }
            }
        }

        #region Validation methods
        private void InitializeErrorProvider(Control control)
        {
            // Layout settings apply to the given control, but the error cleared below is always
            // the max-candidates editor's, whatever control is passed.
            errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleRight);
            errorProvider.SetIconPadding(control, 2);
            errorProvider.BlinkRate = 1000;
            errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            errorProvider.SetError(numericEditorMaxCandidates, "");
        }

        /// <summary>
        /// Function which checks for blank value for Max Candidates in the control
        /// </summary>
        private void ValueBlankCheck()
        {
            InitializeErrorProvider(numericEditorMaxCandidates);

            IsBlankValue();
        }

        /// <summary>
        /// Three cases: "  " (empty) and " 0" or "00" get RangeError; any other text, e.g. " 7",
        /// clears the error, sets IsDirty and then calls OnContentChanged again, so listeners are
        /// notified twice.
        /// </summary>
        private void IsBlankValue()
        {
            InitializeErrorProvider(numericEditorMaxCandidates);

            if (numericEditorMaxCandidates.Text != SPACES)
            {
                if (numericEditorMaxCandidates.Text == " 0" || numericEditorMaxCandidates.Text == "00")
                {
                    errorProvider.SetError(numericEditorMaxCandidates, Resources.RangeError);
                    return;
                }
                else
                {
                    errorProvider.SetError(numericEditorMaxCandidates, "");
                    IsDirty = true;
                    OnContentChanged();
                    return;
                }
            }
            else
            {
                errorProvider.SetError(numericEditorMaxCandidates, Resources.RangeError);
                return;
            }
        }

        /// <summary>
        /// Validating default countries value with database
        /// </summary>
        private void SetDefaultCountry(string country)
        {
            // Null or empty input leaves the current country text unchanged.
            if (string.IsNullOrEmpty(country))
            {
                return;
            }
            // An unlisted country, e.g. one absent from the database, shows an error with that
            // name and keeps the old text; with no database it is simply set.
            if (!comboBoxDefaultCountry.IsItemInList(country) && DBSpecified)
            {
                errorProvider.SetError(this.comboBoxDefaultCountry, string.Format(Resources.DefaultCountryError, country));
            }
            else
            {
                // Clear removes errors from every control, including the max-candidates editor.
                errorProvider.Clear();
                this.comboBoxDefaultCountry.Text = country;
            }
        }
        #endregion
        #region events
        private void searchRestrictionsControl1_Load(object sender, EventArgs e)
        {

        }

        private void numericEditorMaxCandidates_ValueChanged(object sender, EventArgs e)
        {
            // Passing null only resets the editor's error, so the GetError check below is met on
            // every call and ValueBlankCheck always runs.
            numericEditorMaxCandidates_KeyUp(sender, null);
            if (errorProvider.GetError(numericEditorMaxCandidates).Equals(""))
            {
                ValueBlankCheck();
            }
        }
        /// <summary>
        /// Actions by the validating algorithm when a key is pressed on the control
        /// </summary>
        private void numericEditorMaxCandidates_KeyUp(object sender, KeyEventArgs e)
        {
            InitializeErrorProvider(numericEditorMaxCandidates);
            if (e != null)
            {
                IsBlankValue();
            }
        }

        private void numericEditorMaxCandidates_MouseDown(object sender, MouseEventArgs e)
        {
            // Re-checks on mouse down so spin-button clicks are validated like typed values.
            ValueBlankCheck();
        }

        private void GcDatabaseControl_ContentChanged(object sender, EventArgs e)
        {
            // Compares with the name last loaded or saved in the property set, which changes only
            // in SaveData, and rebuilds the country list only when they differ.
            if (!string.Equals(propertySet[DATASET], gcDatabaseControl.SelectedDatabase.Name))
            {
                UpdateDefaultCountries();
            }

        }

        private void comboBoxDefaultCountry_ValueChanged(object sender, EventArgs e)
        {
            // Empty text does nothing; otherwise all errors are cleared and listeners notified,
            // even during LoadData.
            if (!String.IsNullOrEmpty(this.comboBoxDefaultCountry.Text))
            {
                errorProvider.Clear();
                OnContentChanged();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components owns the error provider, so disposing it releases that too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the max-candidates editor to 1–99, starting at 99, nullable with a space prompt;
        /// both fixed combos are drop-down lists while the country editor also accepts typed text,
        /// and the change events used above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GavCompleteControl));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxMatchOnAddressNumber = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.comboBoxDefaultCountry = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblSearchType = new System.Windows.Forms.Label();
            this.gcDatabaseControl = new global::Common.Applications.DatabaseResource.Databases.DatabaseControl();
            this.numericEditorMaxCandidates = new Elvizo.IXNEDEX.Controls.NumericEditor();
            this.bevelLabel1 = new Elvizo.IXNEDEX.Controls.BevelLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.labelFuzzyMatch = new System.Windows.Forms.Label();
            this.comboBoxFuzzyMatch = new Elvizo.IXNEDEX.Controls.ComboBox();
            this.comboBoxSearchType = new Elvizo.IXNEDEX.Controls.ComboBox();
            this.labelDefaultCountry = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxMatchOnAddressNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDefaultCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorMaxCandidates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFuzzyMatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxSearchType)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.checkBoxMatchOnAddressNumber, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxDefaultCountry, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblSearchType, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.gcDatabaseControl, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.numericEditorMaxCandidates, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.bevelLabel1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.label1, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.labelFuzzyMatch, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxFuzzyMatch, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxSearchType, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelDefaultCountry, 0, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // checkBoxMatchOnAddressNumber
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.checkBoxMatchOnAddressNumber, 2);
            resources.ApplyResources(this.checkBoxMatchOnAddressNumber, "checkBoxMatchOnAddressNumber");
            this.checkBoxMatchOnAddressNumber.Name = "checkBoxMatchOnAddressNumber";
            this.checkBoxMatchOnAddressNumber.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.checkBoxMatchOnAddressNumber.UseMnemonics = true;
            this.checkBoxMatchOnAddressNumber.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.checkBoxMatchOnAddressNumber.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // comboBoxDefaultCountry
            // 
            resources.ApplyResources(this.comboBoxDefaultCountry, "comboBoxDefaultCountry");
            this.comboBoxDefaultCountry.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboBoxDefaultCountry.Name = "comboBoxDefaultCountry";
            this.comboBoxDefaultCountry.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.comboBoxDefaultCountry.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.comboBoxDefaultCountry.ValueChanged += new System.EventHandler(this.comboBoxDefaultCountry_ValueChanged);
            // 
            // lblSearchType
            // 
            resources.ApplyResources(this.lblSearchType, "lblSearchType");
            this.lblSearchType.Name = "lblSearchType";
            // 
            // gcDatabaseControl
            // 
            resources.ApplyResources(this.gcDatabaseControl, "gcDatabaseControl");
            this.tableLayoutPanel3.SetColumnSpan(this.gcDatabaseControl, 2);
            this.gcDatabaseControl.DatabaseLabel = "&Database:";
            this.gcDatabaseControl.DatabaseService = null;
            this.gcDatabaseControl.Name = "gcDatabaseControl";
            // 
            // numericEditorMaxCandidates
            // 
            resources.ApplyResources(this.numericEditorMaxCandidates, "numericEditorMaxCandidates");
            this.numericEditorMaxCandidates.MaxValue = 99;
            this.numericEditorMaxCandidates.MinValue = 1;
            this.numericEditorMaxCandidates.Name = "numericEditorMaxCandidates";
            this.numericEditorMaxCandidates.Nullable = true;
            this.numericEditorMaxCandidates.PromptChar = ' ';
            this.numericEditorMaxCandidates.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.numericEditorMaxCandidates.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.numericEditorMaxCandidates.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.numericEditorMaxCandidates.Value = 99;
            this.numericEditorMaxCandidates.ValueChanged += new System.EventHandler(this.numericEditorMaxCandidates_ValueChanged);
            this.numericEditorMaxCandidates.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericEditorMaxCandidates_KeyUp);
            this.numericEditorMaxCandidates.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericEditorMaxCandidates_MouseDown);
            // 
            // bevelLabel1
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.bevelLabel1, 3);
            resources.ApplyResources(this.bevelLabel1, "bevelLabel1");
            this.bevelLabel1.Name = "bevelLabel1";
            this.bevelLabel1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelFuzzyMatch
            // 
            resources.ApplyResources(this.labelFuzzyMatch, "labelFuzzyMatch");
            this.labelFuzzyMatch.Name = "labelFuzzyMatch";
            // 
            // comboBoxFuzzyMatch
            // 
            this.comboBoxFuzzyMatch.DisplayGridLines = false;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxFuzzyMatch.DisplayLayout.Appearance = appearance2;
            this.comboBoxFuzzyMatch.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.comboBoxFuzzyMatch.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.comboBoxFuzzyMatch.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.comboBoxFuzzyMatch.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.ForceApplyResources = "FontData|";
            this.comboBoxFuzzyMatch.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.comboBoxFuzzyMatch.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "FontData|";
            this.comboBoxFuzzyMatch.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.comboBoxFuzzyMatch.DisplayLayout.MaxColScrollRegions = 1;
            this.comboBoxFuzzyMatch.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            resources.ApplyResources(appearance8, "appearance8");
            appearance8.ForceApplyResources = "FontData|";
            this.comboBoxFuzzyMatch.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance11.BackColor = System.Drawing.SystemColors.Highlight;
            appearance11.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            resources.ApplyResources(appearance11, "appearance11");
            appearance11.ForceApplyResources = "FontData|";
            this.comboBoxFuzzyMatch.DisplayLayout.Override.ActiveRowAppearance = appearance11;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance14.FontData, "appearance14.FontData");
            resources.ApplyResources(appearance14, "appearance14");
            appearance14.ForceApplyResources = "FontData|";
            this.comboBoxFuzzyMatch.DisplayLayout.Override.CardAreaAppearance = appearance14;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.CellAppearance = appearance3;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.CellPadding = 0;
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            resources.ApplyResources(appearance7, "appearance7");
            appearance7.ForceApplyResources = "FontData|";
            this.comboBoxFuzzyMatch.DisplayLayout.Override.GroupByRowAppearance = appearance7;
            resources.ApplyResources(appearance6, "appearance6");
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            appearance6.ForceApplyResources = "FontData|";
            this.comboBoxFuzzyMatch.DisplayLayout.Override.HeaderAppearance = appearance6;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.RowAppearance = appearance9;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
            resources.ApplyResources(appearance10, "appearance10");
            appearance10.ForceApplyResources = "FontData|";
            this.comboBoxFuzzyMatch.DisplayLayout.Override.TemplateAddRowAppearance = appearance10;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.comboBoxFuzzyMatch.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.comboBoxFuzzyMatch.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.comboBoxFuzzyMatch.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.comboBoxFuzzyMatch.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            resources.ApplyResources(this.comboBoxFuzzyMatch, "comboBoxFuzzyMatch");
            this.comboBoxFuzzyMatch.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.comboBoxFuzzyMatch.Name = "comboBoxFuzzyMatch";
            this.comboBoxFuzzyMatch.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.comboBoxFuzzyMatch.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.comboBoxFuzzyMatch.ValueChanged += new System.EventHandler(this.ControlChanged);
            // 
            // comboBoxSearchType
            // 
            this.comboBoxSearchType.DisplayGridLines = false;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxSearchType.DisplayLayout.Appearance = appearance21;
            this.comboBoxSearchType.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.comboBoxSearchType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.comboBoxSearchType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance20.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance20.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance20.FontData, "appearance20.FontData");
            resources.ApplyResources(appearance20, "appearance20");
            appearance20.ForceApplyResources = "FontData|";
            this.comboBoxSearchType.DisplayLayout.GroupByBox.Appearance = appearance20;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance27.FontData, "appearance27.FontData");
            resources.ApplyResources(appearance27, "appearance27");
            appearance27.ForceApplyResources = "FontData|";
            this.comboBoxSearchType.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.comboBoxSearchType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance29.BackColor2 = System.Drawing.SystemColors.Control;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance29.FontData, "appearance29.FontData");
            resources.ApplyResources(appearance29, "appearance29");
            appearance29.ForceApplyResources = "FontData|";
            this.comboBoxSearchType.DisplayLayout.GroupByBox.PromptAppearance = appearance29;
            this.comboBoxSearchType.DisplayLayout.MaxColScrollRegions = 1;
            this.comboBoxSearchType.DisplayLayout.MaxRowScrollRegions = 1;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance30.FontData, "appearance30.FontData");
            resources.ApplyResources(appearance30, "appearance30");
            appearance30.ForceApplyResources = "FontData|";
            this.comboBoxSearchType.DisplayLayout.Override.ActiveCellAppearance = appearance30;
            appearance31.BackColor = System.Drawing.SystemColors.Highlight;
            appearance31.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance31.FontData, "appearance31.FontData");
            resources.ApplyResources(appearance31, "appearance31");
            appearance31.ForceApplyResources = "FontData|";
            this.comboBoxSearchType.DisplayLayout.Override.ActiveRowAppearance = appearance31;
            this.comboBoxSearchType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.comboBoxSearchType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance33.FontData, "appearance33.FontData");
            resources.ApplyResources(appearance33, "appearance33");
            appearance33.ForceApplyResources = "FontData|";
            this.comboBoxSearchType.DisplayLayout.Override.CardAreaAppearance = appearance33;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxSearchType.DisplayLayout.Override.CellAppearance = appearance32;
            this.comboBoxSearchType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.comboBoxSearchType.DisplayLayout.Override.CellPadding = 0;
            appearance35.BackColor = System.Drawing.SystemColors.Control;
            appearance35.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance35.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance35.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance35.FontData, "appearance35.FontData");
            resources.ApplyResources(appearance35, "appearance35");
            appearance35.ForceApplyResources = "FontData|";
            this.comboBoxSearchType.DisplayLayout.Override.GroupByRowAppearance = appearance35;
            resources.ApplyResources(appearance36, "appearance36");
            resources.ApplyResources(appearance36.FontData, "appearance36.FontData");
            appearance36.ForceApplyResources = "FontData|";
            this.comboBoxSearchType.DisplayLayout.Override.HeaderAppearance = appearance36;
            this.comboBoxSearchType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.comboBoxSearchType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance37.BorderColor = System.Drawing.SystemColors.Window;
            this.comboBoxSearchType.DisplayLayout.Override.RowAppearance = appearance37;
            this.comboBoxSearchType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance39.FontData, "appearance39.FontData");
            resources.ApplyResources(appearance39, "appearance39");
            appearance39.ForceApplyResources = "FontData|";
            this.comboBoxSearchType.DisplayLayout.Override.TemplateAddRowAppearance = appearance39;
            this.comboBoxSearchType.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.comboBoxSearchType.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.comboBoxSearchType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.comboBoxSearchType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.comboBoxSearchType.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            resources.ApplyResources(this.comboBoxSearchType, "comboBoxSearchType");
            this.comboBoxSearchType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.comboBoxSearchType.Name = "comboBoxSearchType";
            this.comboBoxSearchType.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.comboBoxSearchType.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.comboBoxSearchType.ValueChanged += new System.EventHandler(this.ControlChanged);
            // 
            // labelDefaultCountry
            // 
            resources.ApplyResources(this.labelDefaultCountry, "labelDefaultCountry");
            this.labelDefaultCountry.Name = "labelDefaultCountry";
            // 
            // GavCompleteControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "GavCompleteControl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxMatchOnAddressNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDefaultCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorMaxCandidates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFuzzyMatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxSearchType)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
