/*
 * Loads the plug-in's settings from a string property set into this control's properties and child
 * controls, and writes them back. The constructor fills the option lists and disables some parts
 * of the form. Initialize stores the plug-in context and hooks the two database selectors, and it
 * has to run before LoadData because LoadDatabases hands that context to each selector. While
 * LoadData runs, the loading flag keeps change handlers from marking the control dirty. On/off
 * settings are stored as "Y"/"N", and the casing, log-level and dual-address values are translated
 * between their stored and in-control forms by small converter methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Common.Applications.DatabaseResource.Databases;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Common.Applications.DatabaseResource.Interfaces;
using Elvizo.IXNEDEX.PlugIn.GAV.BusinessComponents;
using Elvizo.IXNEDEX.PlugIn.GAV.WebServiceProxies.Services.BusinessServices;
using System.Globalization;
using Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation.Properties;

namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation
{
	public partial class GlobalAddressValidationControl : Controls.UserControl
	{
		private string _casing = "M";
		private string _processingMode = "B";

		/// <summary>
		/// Builds the form in a fixed state. Option lists are filled right after
		/// InitializeComponent. The report and AddrScan collections start empty and LoadData fills
		/// them. The maximum-results editor is disabled with value 1, and SERP is off with the
		/// Canadian mailer control and the third tab (index 2) disabled.
		/// </summary>
		public GlobalAddressValidationControl()
		{
			InitializeComponent();
			LoadAliasOptions();
			LoadDualOptions();
			LoadCasingOptions();
			LoadSLKSecondaryOptions();
			LoadLogLevelOptions();
			// Resource strings are read from the assembly that contains GlobalResourceStrings,
			// under that base name.
			globalResourceString = new ResourceManager("Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation.GlobalResourceStrings", typeof(GlobalResourceStrings).Assembly);
			countryList = new List<string>();
			// Text shown while no default country is chosen. It is set before LoadMatchMode, and
			// the combo's items are filled later by LoadDefaultCountryNames.
			defaultCountryComboBox.NullText = Properties.Resources.DefaultCountryNullText;
			LoadMatchMode();
			maximumResultsNumericEditor.Enabled = false;
			maximumResultsNumericEditor.Value = 1;

			reportValues = new NameValueCollection();
			addrScanValues = new NameValueCollection();

			serpFlagCheckBox.Checked = false;
			canMailerDataControl1.Enabled = false;
			tabControl1.Tabs[2].Enabled = false;
		}

		/// <summary>
		/// Call once, before LoadData. LoadDatabases passes _context on to each DatabaseService and
		/// selector. Each extra call adds another subscription, so the handlers would then run once
		/// per subscription.
		/// </summary>
		internal void Initialize(IPlugInContext context)
		{
			_context = context;

			GAVDatabaseControl.ContentChanged += GAVDatabaseControl_ContentChanged;
			GAMUSDatabaseControl.ContentChanged += GAMUSDatabaseControl_ContentChanged;

			GAVDatabaseControl.DatabaseLabel = Properties.Resources.DatabaseLabel;
			GAMUSDatabaseControl.DatabaseLabel = Properties.Resources.USDatabaseLabel;
		}

		/// <summary>
		/// Ignores the event while no international database is selected. Otherwise it rebuilds the
		/// default-country list, even during loading, and then lets ControlChanged decide whether
		/// to mark the control dirty.
		/// </summary>
		private void GAVDatabaseControl_ContentChanged(object sender, EventArgs e)
		{
			if (GAVDatabaseControl.SelectedDatabase == null)
			{
				return;
			}

			// Trigger a database change to update the list of default countries.
			UpdateDefaultCountries();

			ControlChanged(sender, e);
		}

		/// <summary>
		/// Same sequence as the international handler, driven by the US database selector.
		/// </summary>
		private void GAMUSDatabaseControl_ContentChanged(object sender, EventArgs e)
		{
			if (GAMUSDatabaseControl.SelectedDatabase == null)
			{
				return;
			}

			// Trigger a database change to update the list of default countries.
			UpdateDefaultCountries();
			ControlChanged(sender, e);
		}

		/// <summary>
		/// The field check boxes are refreshed on every match-mode change. OnContentChanged is
		/// raised only after loading has finished, so filling the form from saved settings does not
		/// report a user edit.
		/// </summary>
		void MatchingControl1_ContentChanged(object sender, EventArgs e)
		{
			SetControlVisiblity();
			if (!loading)
            {
				OnContentChanged();
			}
		}

		/// <summary>
		/// Changes Enabled rather than visibility. The seven match-field check boxes are editable
		/// only when MatchMode equals "Custom" exactly. The comparison is case-sensitive, so
		/// "custom" disables them all, and a null MatchMode would throw on Equals.
		/// </summary>
		void SetControlVisiblity()
		{
			List<Control> matchFields = new List<Control>();
			matchFields.Add(addressNumberCheckBox);
			matchFields.Add(cityCheckBox);
			matchFields.Add(stateProvinceCheckBox);
			matchFields.Add(streetCheckBox);
			matchFields.Add(citySubdivisionCheckBox);
			matchFields.Add(stateProvinceSubdivisionCheckBox);
			matchFields.Add(postCodeCheckBox);

			foreach (Control box in matchFields)
			{
				box.Enabled = MatchMode.Equals("Custom");
			}
		}

		/// <summary>
		/// Both selectors get their own DatabaseService, which differ only in module name. Each one
		/// is initialized with the context before LoadData receives the stored dataset name, so the
		/// saved selection is restored.
		/// </summary>
		void LoadDatabases()
		{
			GAVDatabaseControl.DatabaseService = new DatabaseService(Product, ModuleName, _context);
			GAVDatabaseControl.Initialize(_context);
			
			GAVDatabaseControl.LoadData(propertySet[DATASET]);

			GAMUSDatabaseControl.DatabaseService = new DatabaseService(Product, ModuleNameUS, _context);
			GAMUSDatabaseControl.Initialize(_context);
			GAMUSDatabaseControl.LoadData(propertySet[DATASETUS]);
		}

		void LoadDefaultCountryList()
		{
			// Rebuilds the combo from the model's configuredCountiesList, so
			// GetConfiguredCountriesList must already have refreshed that dictionary.
			LoadDefaultCountryNames(Model.configuredCountiesList);
		}

		/// <summary>
		/// A database name is passed only when its kind of processing is enabled and a database is
		/// selected. Otherwise null is passed for that slot. The model is refreshed first and the
		/// combo is rebuilt from the result.
		/// </summary>
		void UpdateDefaultCountries()
		{
			string selectedIntlDBName = null;
			string selectedUSDBName = null;

			if (EnableIntlProcessing && GAVDatabaseControl.SelectedDatabase != null)
			{
				selectedIntlDBName = GAVDatabaseControl.SelectedDatabase.Name;
			}

			if (EnableUSProcessing && GAMUSDatabaseControl.SelectedDatabase != null)
			{
				selectedUSDBName = GAMUSDatabaseControl.SelectedDatabase.Name;
			}

			Model.GetConfiguredCountriesList(selectedIntlDBName, selectedUSDBName);
			LoadDefaultCountryList();
		}

		/// <summary>
		/// Uses only the international database's name and leaves the country list unchanged when
		/// no database is selected there.
		/// </summary>
		void UpdateDefaultCountries(bool EnableIntl, bool EnableUS)
		{
			if (GAVDatabaseControl.SelectedDatabase == null)
			{
				return;
			}

			Model.GetConfiguredCountriesList(GAVDatabaseControl.SelectedDatabase.Name);
			LoadDefaultCountryList();
		}

		/// <summary>
		/// Replaces the combo items and countryList together, so countryList holds the same display
		/// names in the same order. The dictionary key becomes the item value and the title-cased
		/// name becomes the display text.
		/// </summary>
		public void LoadDefaultCountryNames(Dictionary<string, string> CountriesList)
		{
			defaultCountryComboBox.Items.Clear();
			countryList.Clear();

			if (defaultCountryComboBox.Items.Count == 0)
			{
				TextInfo toTitleCase = CultureInfo.CurrentCulture.TextInfo;
				string ctry;

				foreach (KeyValuePair<string, string> ctryCode in CountriesList)
                {
					// The name is lowercased first because ToTitleCase leaves words in all
					// capitals unchanged. For example, "UNITED STATES" becomes "united states" and
					// then "United States", using the current culture's rules.
					ctry = toTitleCase.ToTitleCase(ctryCode.Value.ToLower());
					defaultCountryComboBox.Items.Add(ctryCode.Key, ctry);
					countryList.Add(ctry);
				}
			}
		}

		/// <summary>
		/// The order matters here. The databases are restored first, the enable flags are set, and
		/// the default countries are rebuilt before the loop so a stored DEFAULT_COUNTRY can find
		/// its entry. Keys the switch does not list are ignored. Settings missing from the set keep
		/// the values the control already had.
		/// </summary>
		public void LoadData()
		{
			loading = true;

			LoadDatabases();
			// DBSpecified is true only when a non-empty international dataset name was stored.
			// SetDefaultCountry reports an unknown country only in that case.
			DBSpecified = false;
			if (!string.IsNullOrEmpty(propertySet[DATASET]) )
			{
				DBSpecified = true;
			}
			USDBSpecified = false;
			if (!string.IsNullOrEmpty(propertySet[DATASETUS]) )
			{
				USDBSpecified = true;
			}
			// A missing or empty entry counts as enabled, and only exact "Y" counts otherwise. For
			// example, no key gives true, "Y" gives true, and "N" or "y" gives false.
			EnableIntlProcessing = string.IsNullOrEmpty(propertySet[ENABLE_INTL]) || propertySet[ENABLE_INTL].ToString().Equals("Y");
			EnableUSProcessing = string.IsNullOrEmpty(propertySet[ENABLE_US]) || propertySet[ENABLE_US].ToString().Equals("Y");
			UpdateDefaultCountries();
			// Iterates in the property set's key order. That is why MATCH_MODE refreshes the field
			// check boxes itself instead of relying on a later step.
			ICollection settingNames = propertySet.Keys;
			foreach (string settingName in settingNames)
			{
				string txt;
				switch (settingName)
				{
					case ENABLE_TRILLIUM_PRECESSING:
						txt = propertySet[settingName].ToString();
						// Like every on/off case below, this tests for exact "Y", so any other
						// text, including lowercase "y", reads as off.
						EnableTrilliumPrecessing = txt.Equals("Y");
						break;
					case OUTPUT_CASING:
						txt = propertySet[settingName].ToString();
						// Stored casing codes lack the "Case" prefix used in the control. For
						// example, "M" becomes "CaseM".
						Casing = convertCasingOption(txt);
						break;
					case CITY_FALLBACK:
						txt = propertySet[settingName].ToString();
						CityFallbackOff = txt.Equals("Y");
						break;
					case POSTAL_FALLBACK:
						txt = propertySet[settingName].ToString();
						PostalFallbackOff = txt.Equals("Y");
						break;
					case DEFAULT_COUNTRY:
						txt = propertySet[settingName].ToString();
						// Setting DefaultCountry works only because UpdateDefaultCountries has
						// already filled the combo above.
						DefaultCountry = txt;
						break;
					case ASSIGN_PRECISELY_ID:
						txt = propertySet[settingName].ToString();
						AssignPreciselyID = txt.Equals("Y");
						break;
					case REMOVE_ACCENT_MARKS:
						txt = propertySet[settingName].ToString();
						RemoveAccentMarks = txt.Equals("Y");
						break;
					case MAXIMUM_RESULTS:
						txt = propertySet[settingName].ToString();
						MaximumResultsReturn = txt;
						break;
					case MATCH_MODE:
						txt = propertySet[settingName].ToString();
						MatchMode = txt;
						SetControlVisiblity();
						break;
					case PREFER_POSTAL_OVER_CITY:
						txt = propertySet[settingName].ToString();
						PreferPostalCodeOverCity = txt.Equals("Y");
						break;
					case ADDRESS_NUMBER:
						txt = propertySet[settingName].ToString();
						AddressNumber = txt.Equals("Y");
						break;
					case STREET:
						txt = propertySet[settingName].ToString();
						Street = txt.Equals("Y");
						break;
					case CITY:
						txt = propertySet[settingName].ToString();
						City = txt.Equals("Y");
						break;
					case LOCALITY:
						txt = propertySet[settingName].ToString();
						CitySubdivision = txt.Equals("Y");
						break;
					case STATE:
						txt = propertySet[settingName].ToString();
						StateProvince = txt.Equals("Y");
						break;
					case STATE_SUBDIVISION:
						txt = propertySet[settingName].ToString();
						StateProvinceSubdivision = txt.Equals("Y");
						break;
					case POSTAL_CODE:
						txt = propertySet[settingName].ToString();
						PostalCode = txt.Equals("Y");
						break;
					case RETURN_PARSED_ADDRESS:
						txt = propertySet[settingName].ToString();
						ParsedAddress = txt.Equals("Y");
						break;
					case RETURN_PRECISION:
						txt = propertySet[settingName].ToString();
						Precision = txt.Equals("Y");
						break;
					case RETURN_INPUT_ADDRESS:
						txt = propertySet[settingName].ToString();
						InputAddress = txt.Equals("Y");
						break;
					case RETURN_COUNTRY_SCPECIFIC_FIELDS:
						txt = propertySet[settingName].ToString();
						CountrySpecificFields = txt.Equals("Y");
						break;
					case RETURN_RESULT_CODES:
						txt = propertySet[settingName].ToString();
						ReturnResultCodes = txt.Equals("Y");
						break;
					case PREFER_PO_BOX_OVER_STREET:
						txt = propertySet[settingName].ToString();
						PreferPOBoxOverStreet = txt.Equals("Y");
						break;
					// This key is matched by its literal text rather than a constant.
					case "VM_Datablock":
						txt = propertySet[settingName].ToString();
						VMDataBlock = txt.Equals("Y");
						break;
					case CASS_FLAG:
						txt = propertySet[settingName].ToString();
						CASS_Flag = txt.Equals("Y");
						break;
					case ASSIGN_ABBR_CITY:
						txt = propertySet[settingName].ToString();
						AssignAbbrCity = txt.Equals("Y");
						break;
					case REMOVE_NOISE_CHARACTERS:
						txt = propertySet[settingName].ToString();
						RemoveNoiseChar = txt.Equals("Y");
						break;
					case RETURN_INPUT_FIRM:
						txt = propertySet[settingName].ToString();
						ReturnInputFirm = txt.Equals("Y");
						break;
					case ALL_STREET_MATCHING:
						txt = propertySet[settingName].ToString();
						allStreetMatching = txt.Equals("Y");
						break;
					case R777_DELIVERABLE:
						txt = propertySet[settingName].ToString();
						r777Deliverable = txt.Equals("Y");
						break;
					case CONVERT_SEC_TO_PMB:
						txt = propertySet[settingName].ToString();
						convertSecondarytoPMB = txt.Equals("Y");
						break;
					case STANDALONE_UNIT:
						txt = propertySet[settingName].ToString();
						saveUnitinSeparateField = txt.Equals("Y");
						break;
					case STANDALONE_PMB:
						txt = propertySet[settingName].ToString();
						savePMBinSeparateField = txt.Equals("Y");
						break;
					case RETURN_ALIAS_STREET:
						txt = propertySet[settingName].ToString();
						ReturnAliasStreet = txt;
						break;
					case DUAL_ADDRESS:
						txt = propertySet[settingName].ToString();
						// The stored "1ST" becomes "FIRST". Other values pass through unchanged.
						DualAddress = convertDualOption(txt);
						break;
					case LOG_LEVEL:
						txt = propertySet[settingName].ToString();
						// Stored log levels gain the "LL_" prefix. For example, "X" becomes
						// "LL_X".
						LogLevel = convertLogLevel(txt);
						break;
					case PROCESSING_MODE:
						txt = propertySet[settingName].ToString();
						ProcessingMode = txt;
						break;
					case ASSIGN_LOT:
						txt = propertySet[settingName].ToString();
						AssignLOTCodes = txt.Equals("Y");
						break;
					case EARLY_WARNING_SYSTEM:
						txt = propertySet[settingName].ToString();
						EarlyWarningSystem = txt.Equals("Y");
						break;
					case RDI_INDICATOR:
						txt = propertySet[settingName].ToString();
						ResidentialDeliveryIndicator = txt.Equals("Y");
						break;
					case SUITELINK_INDICATOR:
						txt = propertySet[settingName].ToString();
						SuiteLink = txt.Equals("Y");
						break;
					case RETURN_SLK_SECONDARY:
						txt = propertySet[settingName].ToString();
						ReturnSuiteLinkSecondary = txt;
						break;
					case LACSLINK_INDICATOR:
						txt = propertySet[settingName].ToString();
						LACSLink = txt.Equals("Y");
						break;
					case DPV_INDICATOR:
						txt = propertySet[settingName].ToString();
						DeliveryPointValidation = txt.Equals("Y");
						break;
					case DPV_CMRA:
						txt = propertySet[settingName].ToString();
						CMRA = txt.Equals("Y");
						break;
					case DPV_PBSA:
						txt = propertySet[settingName].ToString();
						PBSA = txt.Equals("Y");
						break;
					case DPV_NO_STAT:
						txt = propertySet[settingName].ToString();
						NoStat = txt.Equals("Y");
						break;
					case DPV_TIE_BREAK:
						txt = propertySet[settingName].ToString();
						TieBreak = txt.Equals("Y");
						break;
					case DPV_VACANT:
						txt = propertySet[settingName].ToString();
						Vacant = txt.Equals("Y");
						break;
					case DPV_DNA:
						txt = propertySet[settingName].ToString();
						DoorNotAccessible = txt.Equals("Y");
						break;
					case DPV_THROWBACK:
						txt = propertySet[settingName].ToString();
						Throwback = txt.Equals("Y");
						break;
					case DPV_NSL:
						txt = propertySet[settingName].ToString();
						NoSecureLocation = txt.Equals("Y");
						break;
					case DPV_NDD:
						txt = propertySet[settingName].ToString();
						NonDeliveryDays = txt.Equals("Y");
						break;
					case DPV_DROP:
						txt = propertySet[settingName].ToString();
						DPVDrop = txt.Equals("Y");
						break;
					// Mailer report fields are copied into reportValues under their own key names.
					case "MailerName":
						txt = propertySet[settingName].ToString();
						reportValues[settingName] = txt;
						break;
					case "MailerAddress":
						txt = propertySet[settingName].ToString();
						reportValues[settingName] = txt;
						break;
					case "MailerAddress2":
						txt = propertySet[settingName].ToString();
						reportValues[settingName] = txt;
						break;
					case "MailerAddress3":
						txt = propertySet[settingName].ToString();
						reportValues[settingName] = txt;
						break;
					case "MailerAddress4":
						txt = propertySet[settingName].ToString();
						reportValues[settingName] = txt;
						break;
					case "MailerCityLine":
						txt = propertySet[settingName].ToString();
						reportValues[settingName] = txt;
						break;
					case "ListProcessorName":
						txt = propertySet[settingName].ToString();
						reportValues[settingName] = txt;
						break;
					case "ListFileName":
						txt = propertySet[settingName].ToString();
						reportValues[settingName] = txt;
						break;
					case "ListFileNumber":
						txt = propertySet[settingName].ToString();
						reportValues[settingName] = txt;
						break;
					// AddrScan options are kept as raw strings in addrScanValues under the key
					// they were stored with.
					case "ReturnLine1":
						txt = propertySet[settingName].ToString();
						addrScanValues[settingName] = txt;
						break;
					case "ReturnLine2":
						txt = propertySet[settingName].ToString();
						addrScanValues[settingName] = txt;
						break;
					case "ReturnLineOrder":
						txt = propertySet[settingName].ToString();
						addrScanValues[settingName] = txt;
						break;
					case "SkipCityState":
						txt = propertySet[settingName].ToString();
						addrScanValues[settingName] = txt;
						break;
					case "SkipFirm":
						txt = propertySet[settingName].ToString();
						addrScanValues[settingName] = txt;
						break;
					case "SkipMerge":
						txt = propertySet[settingName].ToString();
						addrScanValues[settingName] = txt;
						break;
					case "SkipURB":
						txt = propertySet[settingName].ToString();
						addrScanValues[settingName] = txt;
						break;
					case "SpecialOption":
						txt = propertySet[settingName].ToString();
						addrScanValues[settingName] = txt;
						break;
					case "PreventDangling":
						txt = propertySet[settingName].ToString();
						addrScanValues[settingName] = txt;
						break;
					case "PreventPeriod":
						txt = propertySet[settingName].ToString();
						addrScanValues[settingName] = txt;
						break;
					case "PreventPound":
						txt = propertySet[settingName].ToString();
						addrScanValues[settingName] = txt;
						break;
					case SERP_FLAG:
						txt = propertySet[settingName].ToString();
						SerpEnable = txt.Equals("Y");
						break;
					// The four Canadian mailer fields go straight to the child control.
					// SaveCandainOptions reads them back under the same literal keys.
					case "CANMailerName":
						txt = propertySet[settingName].ToString();
						canMailerDataControl1.MailerName = txt;
						break;
					case "CANMailerAddress":
						txt = propertySet[settingName].ToString();
						canMailerDataControl1.MailerAddress = txt;
						break;
					case "CANMailerCityLine":
						txt = propertySet[settingName].ToString();
						canMailerDataControl1.MailerCityLine = txt;
						break;
					case "CANMailerNumber":
						txt = propertySet[settingName].ToString();
						canMailerDataControl1.MailerCPCNumber = txt;
						break;
					case AMAS_FLAG:
						txt = propertySet[settingName].ToString();
						AMASEnable = txt.Equals("Y");
						break;
					default:
						break;
				}
			}

			// From here on, control changes mark the control dirty and raise content changes
			// again.
			loading = false;
		}

		/// <summary>
		/// Each helper writes its group of settings back into propertySet. Nothing is cleared
		/// first, so keys that no helper writes keep their old values.
		/// </summary>
		public void SaveData()
		{
			SaveGlobalOptions();
			SaveProcessOptions();
			SaveAdditionalProcessingOptions();
			SaveMailerNameOptions();
			SaveAddrScanOptions();
			SaveCandainOptions();
		}

		/// <summary>
		/// Every on/off setting is written as "Y" or "N", which is the form LoadData tests for. The
		/// enable flags are always written, so a saved set never falls back to the missing-key
		/// default.
		/// </summary>
		void SaveGlobalOptions()
		{
			//International database
			string txt = GAVDatabaseControl.SaveData();
			// The selector's SaveData result is stored as the dataset name that LoadDatabases
			// hands back on the next load.
			propertySet[DATASET] = txt;

			//US database
			txt = GAMUSDatabaseControl.SaveData();
			propertySet[DATASETUS] = txt;

			//International Enabled
			txt = EnableIntlProcessing ? "Y" : "N";
			propertySet[ENABLE_INTL] = txt;

			//US Enabled
			txt = EnableUSProcessing ? "Y" : "N";
			propertySet[ENABLE_US] = txt;

			// Default Country
			txt = DefaultCountry;
			propertySet[DEFAULT_COUNTRY] = txt;

			//Trillium Precessing
			txt = EnableTrilliumPrecessing ? "Y" : "N";
			propertySet[ENABLE_TRILLIUM_PRECESSING] = txt;

			//City to Extended ZIP
			txt = CityFallbackOff ? "Y" : "N";
			propertySet[CITY_FALLBACK] = txt;

			//ExtendedZIPtoCity
			txt = PostalFallbackOff ? "Y" : "N";
			propertySet[POSTAL_FALLBACK] = txt;

			//AssignPreciselyIDCheckBox
			txt = AssignPreciselyID ? "Y" : "N";
			propertySet[ASSIGN_PRECISELY_ID] = txt;

			//AccentMarkCheckBox
			txt = RemoveAccentMarks ? "Y" : "N";
			propertySet[REMOVE_ACCENT_MARKS] = txt;

			//MatchMode
			txt = MatchMode;
			propertySet[MATCH_MODE] = txt;

			//PreferPostalCodeOverCityCheckBox
			txt = PreferPostalCodeOverCity ? "Y" : "N";
			propertySet[PREFER_POSTAL_OVER_CITY] = txt;

			//PreferPOBoxOverStreetCheckBox
			txt = PreferPOBoxOverStreet ? "Y" : "N";
			propertySet[PREFER_PO_BOX_OVER_STREET] = txt;

			//MaxResults
			txt = MaximumResultsReturn;
			propertySet[MAXIMUM_RESULTS] = txt;

			//AddressNumberCheckBox
			txt = AddressNumber ? "Y" : "N";
			propertySet[ADDRESS_NUMBER] = txt;

			//StreetCheckBoxText
			txt = Street ? "Y" : "N";
			propertySet[STREET] = txt;

			//CityCheckBox
			txt = City ? "Y" : "N";
			propertySet[CITY] = txt;

			//SubdivisionCityCheckBox
			txt = CitySubdivision ? "Y" : "N";
			propertySet[LOCALITY] = txt;

			//StateProvinceCheckBox
			txt = StateProvince ? "Y" : "N";
			propertySet[STATE] = txt;

			//StateProvinceSubdivisionCheckBox
			txt = StateProvinceSubdivision ? "Y" : "N";
			propertySet[STATE_SUBDIVISION] = txt;

			//PostCodeCheckBox
			txt = PostalCode ? "Y" : "N";
			propertySet[POSTAL_CODE] = txt;

			//CasingCombo
			txt = Casing;
			// The reverse conversion drops the first four characters, so "CaseM" is stored as "M".
			// A Casing shorter than four characters would make Substring throw.
			propertySet[OUTPUT_CASING] = convertCasingOption(txt, true);

			//ParsedAddressRadioButton
			txt = ParsedAddress ? "Y" : "N";
			propertySet[RETURN_PARSED_ADDRESS] = txt;

			//PrecisionRadioButton
			txt = Precision ? "Y" : "N";
			propertySet[RETURN_PRECISION] = txt;

			//InputAddressRadioButton
			txt = InputAddress ? "Y" : "N";
			propertySet[RETURN_INPUT_ADDRESS] = txt;

			//CountrySpecificCheckBox
			txt = CountrySpecificFields ? "Y" : "N";
			propertySet[RETURN_COUNTRY_SCPECIFIC_FIELDS] = txt;

			//ResultCodesCheckBox
			txt = ReturnResultCodes ? "Y" : "N";
			propertySet[RETURN_RESULT_CODES] = txt;

			//AMAS Enabled

			txt = AMASEnable ? "Y" : "N";
			propertySet[AMAS_FLAG] = txt;
		}

		/// <summary>
		/// Writes the SERP flag and the Canadian mailer fields using the same keys LoadData reads.
		/// </summary>
		public void SaveCandainOptions()
		{
			//SERP Enabled
			string txt = SerpEnable ? "Y" : "N";
			propertySet[SERP_FLAG] = txt;

			//CAN Mailer Name
			txt = canMailerDataControl1.MailerName;
			propertySet["CANMailerName"] = txt;

			//CAN Mailer Address
			txt = canMailerDataControl1.MailerAddress;
			propertySet["CANMailerAddress"] = txt;

			//CAN Mailer City Line
			txt = canMailerDataControl1.MailerCityLine;
			propertySet["CANMailerCityLine"] = txt;

			//CAN Mailer CPC Number
			txt = canMailerDataControl1.MailerCPCNumber;
			propertySet["CANMailerNumber"] = txt;
		}

		/// <summary>
		/// Looks up the resource string whose name is the mode text. ResourceManager.GetString
		/// returns null when no such entry exists, and a null mode throws before the lookup.
		/// </summary>
		public static string ConvertModeToLocalizedString(string mode)
		{
			return Properties.Resources.ResourceManager.GetString(mode.ToString());
		}

		/// <summary>
		/// The message list is never filled here, so the result carries no messages and reports
		/// success.
		/// </summary>
		public IValidationResult Validate(bool skipFields = false)
		{
			List<string> messages = new List<string>();

			return new ValidationResult(messages.ToArray(), messages.Count == 0);
		}

		/// <summary>
		/// Outside loading, every edit refreshes the Canadian SERP options and then marks the
		/// control dirty.
		/// </summary>
		void ControlChanged(object sender, EventArgs e)
		{
			if (!loading)
			{
				setCandaianSERPOptions();
				IsDirty = true;
			}
		}

		//When Verimove data block check box ticked force other optionns to be enabled.
		private void VeriMoveDataBlockCheckBox_CheckChanged(object sender, EventArgs e)
		{
			// Marks the control dirty before the dependent boxes are changed, but only outside
			// loading.
			if (!loading)
				IsDirty = true;

			// The forcing runs even while loading. Unticking the box leaves the dependent options
			// as they are.
			if (VeriMoveDataBlockCheckBox.Checked)
			{
				if (!DeliveryPointValidation)
					DeliveryPointValidationCheckBox.Checked = true;

				if (!SuiteLink)
					SuiteLinkCheckBox.Checked = true;

				if (!LACSLink)
					LACSLinkCheckBox.Checked = true;

				if (!CASS_Flag)
					CASSFlagCheckBox.Checked = true;
			}

			ControlChanged(sender, e);
		}

		/// <summary>
		/// Only "1ST" and "FIRST" are mapped, and the match is exact and case-sensitive. The
		/// forward direction turns "1ST" into "FIRST" and reverse does the opposite. All other
		/// values are returned unchanged.
		/// </summary>
		private string convertDualOption(string optionValue, bool reverse = false)
		{
			if(reverse == false)
			{
				// database values differ from generated values
				if(optionValue == "1ST")
				{
					optionValue = "FIRST";
				}
			}
			else
			{
				if (optionValue == "FIRST")
				{
					optionValue = "1ST";
				}
			}

			return optionValue;
		}

		/// <summary>
		/// Forward prepends "Case" and reverse removes the first four characters without checking
		/// them. So "U" becomes "CaseU" and goes back to "U", and reversing a value shorter than
		/// four characters throws.
		/// </summary>
		private string convertCasingOption(string optionValue, bool reverse = false)
		{
			if(reverse == false)
			{
				// database values differ from generated values
				optionValue = "Case" + optionValue;
			}
			else
			{
				optionValue = optionValue.Substring(4);
			}

			return optionValue;
		}

		/// <summary>
		/// Forward prepends "LL_" and reverse removes the first three characters. For example, "X"
		/// becomes "LL_X" and returns to "X". Reversing a string shorter than three characters
		/// throws.
		/// </summary>
		private string convertLogLevel(string optionValue, bool reverse = false)
		{
			if (reverse == false)
			{
				// database values differ from generated values
				optionValue = "LL_" + optionValue;
			}
			else
			{
				optionValue = optionValue.Substring(3);
			}

			return optionValue;
		}

		/// <summary>
		/// Null or empty input leaves the combo untouched.
		/// </summary>
		void SetDefaultCountry(string country)
		{
			if (!string.IsNullOrEmpty(country) )
			{
				// An error is shown only when the name has no exact match (a negative index) and
				// an international database was stored. Without one, the text is applied even if
				// it is unknown.
				if (defaultCountryComboBox.FindStringExact(country) < 0 && DBSpecified)
				{
					errorProvider.SetError(defaultCountryComboBox, string.Format(Properties.Resources.DefaultCountryError, country));
				}
				else
				{
					// Clear removes every error this provider shows, not only the one on the
					// country combo.
					errorProvider.Clear();
					defaultCountryComboBox.Text = country;
				}
			}
		}
    }
}
