namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation
{
    public partial class GlobalAddressValidationControl : Elvizo.IXNEDEX.Controls.UserControl
    {
        /// <summary> 
        /// Designer-managed variable for the components collection.
        /// </summary> 
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary> 
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalAddressValidationControl));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.serpFlagCheckBox = new System.Windows.Forms.CheckBox();
            this.GAMUSDatabaseControl = new global::Common.Applications.DatabaseResource.Databases.DatabaseControl();
            this.casingLevelLabel = new System.Windows.Forms.Label();
            this.inputAddressCheckBox = new System.Windows.Forms.CheckBox();
            this.matchScoreCheckBox = new System.Windows.Forms.CheckBox();
            this.parsedAddressCheckBox = new System.Windows.Forms.CheckBox();
            this.precisionCheckBox = new System.Windows.Forms.CheckBox();
            this.countrySpecificCheckBox = new System.Windows.Forms.CheckBox();
            this.streetCheckBox = new System.Windows.Forms.CheckBox();
            this.addressNumberCheckBox = new System.Windows.Forms.CheckBox();
            this.cityCheckBox = new System.Windows.Forms.CheckBox();
            this.stateProvinceSubdivisionCheckBox = new System.Windows.Forms.CheckBox();
            this.stateProvinceCheckBox = new System.Windows.Forms.CheckBox();
            this.citySubdivisionCheckBox = new System.Windows.Forms.CheckBox();
            this.postCodeCheckBox = new System.Windows.Forms.CheckBox();
            this.matchModeLabel = new System.Windows.Forms.Label();
            this.matchModeComboBox = new Elvizo.IXNEDEX.Controls.ComboBox();
            this.preferPostalCodeOverCityCheckBox = new System.Windows.Forms.CheckBox();
            this.preferPOBoxOverStreet = new System.Windows.Forms.CheckBox();
            this.returnMultipleAddressesLabel = new System.Windows.Forms.Label();
            this.cityFallbackCheckBox = new System.Windows.Forms.CheckBox();
            this.postalFallbackCheckBox = new System.Windows.Forms.CheckBox();
            this.defautCountryLabel = new System.Windows.Forms.Label();
            this.defaultCountryComboBox = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.GAVDatabaseControl = new global::Common.Applications.DatabaseResource.Databases.DatabaseControl();
            this.bevelLabel1 = new Elvizo.IXNEDEX.Controls.BevelLabel();
            this.bevelLabel2 = new Elvizo.IXNEDEX.Controls.BevelLabel();
            this.maximumResultsNumericEditor = new Elvizo.IXNEDEX.Controls.NumericEditor();
            this.bevelLabel3 = new Elvizo.IXNEDEX.Controls.BevelLabel();
            this.outputCasingComboBox = new Elvizo.IXNEDEX.Controls.ComboBox();
            this.EnableIntlCheckBox = new System.Windows.Forms.CheckBox();
            this.EnableUSCheckBox = new System.Windows.Forms.CheckBox();
            this.returnResultCodesCheckBox = new System.Windows.Forms.CheckBox();
            this.enableTrilliumCheckBox = new System.Windows.Forms.CheckBox();
            this.enablePreciselyIDCheckBox = new System.Windows.Forms.CheckBox();
            this.removeAccentMarksCheckBox = new System.Windows.Forms.CheckBox();
            this.amasCheckBox = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.AssignLOTCodesCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.EarlyWarningSystemCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.ResidentialDeliveryIndicatorCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.LACSLinkCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.SuiteLinkCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.label1 = new Elvizo.IXNEDEX.Controls.Label();
            this.ReturnSuiteLinkSecondaryComboBox = new Elvizo.IXNEDEX.Controls.ComboBox();
            this.VacantCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.DoorNotAccessibleCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.ThrowbackCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.NoSecureLocationCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.NonDeliveryDaysCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.CASSFlagCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.AssignAbbrCityCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.RemoveNoiseCharCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.returnInputFirmCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.allStreetMatchingCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.r777DeliverableCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.convertSecondarytoPMBCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.bevelLabel4 = new Elvizo.IXNEDEX.Controls.BevelLabel();
            this.saveUnitinSeparateFieldCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.savePMBinSeparateFieldCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.lblProcessingOptionsReturnAlias = new Elvizo.IXNEDEX.Controls.Label();
            this.ReturnAliasStreetComboBox = new Elvizo.IXNEDEX.Controls.ComboBox();
            this.lblrocessingOptionsDualAddress = new Elvizo.IXNEDEX.Controls.Label();
            this.DualAddressComboBox = new Elvizo.IXNEDEX.Controls.ComboBox();
            this.btnMailerData = new Elvizo.IXNEDEX.Controls.Button();
            this.NoStatCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.PBSACheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.CMRACheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.DeliveryPointValidationCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.TieBreakCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.btnAddrScanOptions = new Elvizo.IXNEDEX.Controls.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.LogLevelComboBox = new Elvizo.IXNEDEX.Controls.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.VeriMoveDataBlockCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.lblProcessingMode = new Elvizo.IXNEDEX.Controls.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonBatch = new System.Windows.Forms.RadioButton();
            this.radioButtonInteractive = new System.Windows.Forms.RadioButton();
            this.dpvDropCheckBox = new Elvizo.IXNEDEX.Controls.CheckBox();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.canMailerDataControl1 = new CanMailerDataControl();
            this.tabControl1 = new Elvizo.IXNEDEX.Controls.TabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraTabPageControl5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.matchModeComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultCountryComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumResultsNumericEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outputCasingComboBox)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AssignLOTCodesCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EarlyWarningSystemCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResidentialDeliveryIndicatorCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LACSLinkCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SuiteLinkCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReturnSuiteLinkSecondaryComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VacantCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DoorNotAccessibleCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThrowbackCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoSecureLocationCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NonDeliveryDaysCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CASSFlagCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AssignAbbrCityCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemoveNoiseCharCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnInputFirmCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.allStreetMatchingCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.r777DeliverableCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.convertSecondarytoPMBCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveUnitinSeparateFieldCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.savePMBinSeparateFieldCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReturnAliasStreetComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DualAddressComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoStatCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBSACheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CMRACheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeliveryPointValidationCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TieBreakCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogLevelComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VeriMoveDataBlockCheckBox)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dpvDropCheckBox)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.canMailerDataControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.serpFlagCheckBox, 1, 5);
            this.tableLayoutPanel6.Controls.Add(this.GAMUSDatabaseControl, 2, 4);
            this.tableLayoutPanel6.Controls.Add(this.casingLevelLabel, 2, 21);
            this.tableLayoutPanel6.Controls.Add(this.inputAddressCheckBox, 2, 23);
            this.tableLayoutPanel6.Controls.Add(this.matchScoreCheckBox, 6, 24);
            this.tableLayoutPanel6.Controls.Add(this.parsedAddressCheckBox, 2, 22);
            this.tableLayoutPanel6.Controls.Add(this.precisionCheckBox, 6, 22);
            this.tableLayoutPanel6.Controls.Add(this.countrySpecificCheckBox, 6, 23);
            this.tableLayoutPanel6.Controls.Add(this.streetCheckBox, 6, 16);
            this.tableLayoutPanel6.Controls.Add(this.addressNumberCheckBox, 2, 16);
            this.tableLayoutPanel6.Controls.Add(this.cityCheckBox, 2, 17);
            this.tableLayoutPanel6.Controls.Add(this.stateProvinceSubdivisionCheckBox, 6, 18);
            this.tableLayoutPanel6.Controls.Add(this.stateProvinceCheckBox, 2, 18);
            this.tableLayoutPanel6.Controls.Add(this.citySubdivisionCheckBox, 6, 17);
            this.tableLayoutPanel6.Controls.Add(this.postCodeCheckBox, 2, 19);
            this.tableLayoutPanel6.Controls.Add(this.matchModeLabel, 2, 14);
            this.tableLayoutPanel6.Controls.Add(this.matchModeComboBox, 3, 14);
            this.tableLayoutPanel6.Controls.Add(this.preferPostalCodeOverCityCheckBox, 2, 13);
            this.tableLayoutPanel6.Controls.Add(this.preferPOBoxOverStreet, 2, 12);
            this.tableLayoutPanel6.Controls.Add(this.returnMultipleAddressesLabel, 2, 15);
            this.tableLayoutPanel6.Controls.Add(this.cityFallbackCheckBox, 2, 9);
            this.tableLayoutPanel6.Controls.Add(this.postalFallbackCheckBox, 6, 10);
            this.tableLayoutPanel6.Controls.Add(this.defautCountryLabel, 2, 8);
            this.tableLayoutPanel6.Controls.Add(this.defaultCountryComboBox, 3, 8);
            this.tableLayoutPanel6.Controls.Add(this.GAVDatabaseControl, 2, 2);
            this.tableLayoutPanel6.Controls.Add(this.bevelLabel1, 1, 7);
            this.tableLayoutPanel6.Controls.Add(this.bevelLabel2, 1, 11);
            this.tableLayoutPanel6.Controls.Add(this.maximumResultsNumericEditor, 4, 15);
            this.tableLayoutPanel6.Controls.Add(this.bevelLabel3, 1, 20);
            this.tableLayoutPanel6.Controls.Add(this.outputCasingComboBox, 3, 21);
            this.tableLayoutPanel6.Controls.Add(this.EnableIntlCheckBox, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.EnableUSCheckBox, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.returnResultCodesCheckBox, 2, 24);
            this.tableLayoutPanel6.Controls.Add(this.enableTrilliumCheckBox, 6, 8);
            this.tableLayoutPanel6.Controls.Add(this.enablePreciselyIDCheckBox, 6, 9);
            this.tableLayoutPanel6.Controls.Add(this.removeAccentMarksCheckBox, 2, 10);
            this.tableLayoutPanel6.Controls.Add(this.amasCheckBox, 1, 6);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // serpFlagCheckBox
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.serpFlagCheckBox, 3);
            resources.ApplyResources(this.serpFlagCheckBox, "serpFlagCheckBox");
            this.serpFlagCheckBox.Name = "serpFlagCheckBox";
            this.serpFlagCheckBox.UseVisualStyleBackColor = true;
            this.serpFlagCheckBox.CheckedChanged += new System.EventHandler(this.serpFlagCheckBox_CheckedChanged);
            // 
            // GAMUSDatabaseControl
            // 
            resources.ApplyResources(this.GAMUSDatabaseControl, "GAMUSDatabaseControl");
            this.tableLayoutPanel6.SetColumnSpan(this.GAMUSDatabaseControl, 3);
            this.GAMUSDatabaseControl.DatabaseLabel = "US Database:";
            this.GAMUSDatabaseControl.DatabaseService = null;
            this.GAMUSDatabaseControl.Name = "GAMUSDatabaseControl";
            // 
            // casingLevelLabel
            // 
            resources.ApplyResources(this.casingLevelLabel, "casingLevelLabel");
            this.casingLevelLabel.Name = "casingLevelLabel";
            // 
            // inputAddressCheckBox
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.inputAddressCheckBox, 3);
            resources.ApplyResources(this.inputAddressCheckBox, "inputAddressCheckBox");
            this.inputAddressCheckBox.Name = "inputAddressCheckBox";
            this.inputAddressCheckBox.UseVisualStyleBackColor = true;
            this.inputAddressCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // matchScoreCheckBox
            // 
            resources.ApplyResources(this.matchScoreCheckBox, "matchScoreCheckBox");
            this.matchScoreCheckBox.Name = "matchScoreCheckBox";
            this.matchScoreCheckBox.UseVisualStyleBackColor = true;
            this.matchScoreCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // parsedAddressCheckBox
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.parsedAddressCheckBox, 3);
            resources.ApplyResources(this.parsedAddressCheckBox, "parsedAddressCheckBox");
            this.parsedAddressCheckBox.Name = "parsedAddressCheckBox";
            this.parsedAddressCheckBox.UseVisualStyleBackColor = true;
            this.parsedAddressCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // precisionCheckBox
            // 
            resources.ApplyResources(this.precisionCheckBox, "precisionCheckBox");
            this.precisionCheckBox.Name = "precisionCheckBox";
            this.precisionCheckBox.UseVisualStyleBackColor = true;
            this.precisionCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // countrySpecificCheckBox
            // 
            resources.ApplyResources(this.countrySpecificCheckBox, "countrySpecificCheckBox");
            this.countrySpecificCheckBox.Name = "countrySpecificCheckBox";
            this.countrySpecificCheckBox.UseVisualStyleBackColor = true;
            this.countrySpecificCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // streetCheckBox
            // 
            resources.ApplyResources(this.streetCheckBox, "streetCheckBox");
            this.streetCheckBox.Name = "streetCheckBox";
            this.streetCheckBox.UseVisualStyleBackColor = true;
            this.streetCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // addressNumberCheckBox
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.addressNumberCheckBox, 3);
            resources.ApplyResources(this.addressNumberCheckBox, "addressNumberCheckBox");
            this.addressNumberCheckBox.Name = "addressNumberCheckBox";
            this.addressNumberCheckBox.UseVisualStyleBackColor = true;
            this.addressNumberCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // cityCheckBox
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.cityCheckBox, 3);
            resources.ApplyResources(this.cityCheckBox, "cityCheckBox");
            this.cityCheckBox.Name = "cityCheckBox";
            this.cityCheckBox.UseVisualStyleBackColor = true;
            this.cityCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // stateProvinceSubdivisionCheckBox
            // 
            resources.ApplyResources(this.stateProvinceSubdivisionCheckBox, "stateProvinceSubdivisionCheckBox");
            this.stateProvinceSubdivisionCheckBox.Name = "stateProvinceSubdivisionCheckBox";
            this.stateProvinceSubdivisionCheckBox.UseVisualStyleBackColor = true;
            this.stateProvinceSubdivisionCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // stateProvinceCheckBox
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.stateProvinceCheckBox, 3);
            resources.ApplyResources(this.stateProvinceCheckBox, "stateProvinceCheckBox");
            this.stateProvinceCheckBox.Name = "stateProvinceCheckBox";
            this.stateProvinceCheckBox.UseVisualStyleBackColor = true;
            this.stateProvinceCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // citySubdivisionCheckBox
            // 
            resources.ApplyResources(this.citySubdivisionCheckBox, "citySubdivisionCheckBox");
            this.citySubdivisionCheckBox.Name = "citySubdivisionCheckBox";
            this.citySubdivisionCheckBox.UseVisualStyleBackColor = true;
            this.citySubdivisionCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // postCodeCheckBox
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.postCodeCheckBox, 3);
            resources.ApplyResources(this.postCodeCheckBox, "postCodeCheckBox");
            this.postCodeCheckBox.Name = "postCodeCheckBox";
            this.postCodeCheckBox.UseVisualStyleBackColor = true;
            this.postCodeCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // matchModeLabel
            // 
            resources.ApplyResources(this.matchModeLabel, "matchModeLabel");
            this.matchModeLabel.Name = "matchModeLabel";
            // 
            // matchModeComboBox
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.matchModeComboBox, 2);
            this.matchModeComboBox.DisplayGridLines = false;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.matchModeComboBox.DisplayLayout.Appearance = appearance4;
            this.matchModeComboBox.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.matchModeComboBox.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.matchModeComboBox.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance5.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance5, "appearance4");
            ((Infragistics.Shared.SubObjectBase)(appearance5)).ForceApplyResources = "FontData|";
            this.matchModeComboBox.DisplayLayout.GroupByBox.Appearance = appearance5;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance6.FontData, "appearance5.FontData");
            resources.ApplyResources(appearance6, "appearance5");
            ((Infragistics.Shared.SubObjectBase)(appearance6)).ForceApplyResources = "FontData|";
            this.matchModeComboBox.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            this.matchModeComboBox.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance7.FontData, "appearance6.FontData");
            resources.ApplyResources(appearance7, "appearance6");
            ((Infragistics.Shared.SubObjectBase)(appearance7)).ForceApplyResources = "FontData|";
            this.matchModeComboBox.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.matchModeComboBox.DisplayLayout.MaxColScrollRegions = 1;
            this.matchModeComboBox.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8.FontData, "appearance7.FontData");
            resources.ApplyResources(appearance8, "appearance7");
            ((Infragistics.Shared.SubObjectBase)(appearance8)).ForceApplyResources = "FontData|";
            this.matchModeComboBox.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance9.FontData, "appearance8.FontData");
            resources.ApplyResources(appearance9, "appearance8");
            ((Infragistics.Shared.SubObjectBase)(appearance9)).ForceApplyResources = "FontData|";
            this.matchModeComboBox.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this.matchModeComboBox.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.matchModeComboBox.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance11.FontData, "appearance9.FontData");
            resources.ApplyResources(appearance11, "appearance9");
            ((Infragistics.Shared.SubObjectBase)(appearance11)).ForceApplyResources = "FontData|";
            this.matchModeComboBox.DisplayLayout.Override.CardAreaAppearance = appearance11;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            this.matchModeComboBox.DisplayLayout.Override.CellAppearance = appearance14;
            this.matchModeComboBox.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.matchModeComboBox.DisplayLayout.Override.CellPadding = 0;
            appearance78.BackColor = System.Drawing.SystemColors.Control;
            appearance78.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance78.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance78.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance78.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance78.FontData, "appearance11.FontData");
            resources.ApplyResources(appearance78, "appearance11");
            ((Infragistics.Shared.SubObjectBase)(appearance78)).ForceApplyResources = "FontData|";
            this.matchModeComboBox.DisplayLayout.Override.GroupByRowAppearance = appearance78;
            this.matchModeComboBox.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.matchModeComboBox.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance79.BorderColor = System.Drawing.SystemColors.Window;
            this.matchModeComboBox.DisplayLayout.Override.RowAppearance = appearance79;
            this.matchModeComboBox.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance80.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance80.FontData, "appearance14.FontData");
            resources.ApplyResources(appearance80, "appearance14");
            ((Infragistics.Shared.SubObjectBase)(appearance80)).ForceApplyResources = "FontData|";
            this.matchModeComboBox.DisplayLayout.Override.TemplateAddRowAppearance = appearance80;
            this.matchModeComboBox.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.matchModeComboBox.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.matchModeComboBox.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.matchModeComboBox.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.matchModeComboBox.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            resources.ApplyResources(this.matchModeComboBox, "matchModeComboBox");
            this.matchModeComboBox.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.matchModeComboBox.Name = "matchModeComboBox";
            this.matchModeComboBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.matchModeComboBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.matchModeComboBox.ValueChanged += new System.EventHandler(this.matchModeComboBox_ValueChanged);
            // 
            // preferPostalCodeOverCityCheckBox
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.preferPostalCodeOverCityCheckBox, 3);
            resources.ApplyResources(this.preferPostalCodeOverCityCheckBox, "preferPostalCodeOverCityCheckBox");
            this.preferPostalCodeOverCityCheckBox.Name = "preferPostalCodeOverCityCheckBox";
            this.preferPostalCodeOverCityCheckBox.UseVisualStyleBackColor = true;
            this.preferPostalCodeOverCityCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // preferPOBoxOverStreet
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.preferPOBoxOverStreet, 3);
            resources.ApplyResources(this.preferPOBoxOverStreet, "preferPOBoxOverStreet");
            this.preferPOBoxOverStreet.Name = "preferPOBoxOverStreet";
            this.preferPOBoxOverStreet.UseVisualStyleBackColor = true;
            this.preferPOBoxOverStreet.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // returnMultipleAddressesLabel
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.returnMultipleAddressesLabel, 2);
            resources.ApplyResources(this.returnMultipleAddressesLabel, "returnMultipleAddressesLabel");
            this.returnMultipleAddressesLabel.Name = "returnMultipleAddressesLabel";
            // 
            // cityFallbackCheckBox
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.cityFallbackCheckBox, 2);
            resources.ApplyResources(this.cityFallbackCheckBox, "cityFallbackCheckBox");
            this.cityFallbackCheckBox.Name = "cityFallbackCheckBox";
            this.cityFallbackCheckBox.UseVisualStyleBackColor = true;
            this.cityFallbackCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // postalFallbackCheckBox
            // 
            resources.ApplyResources(this.postalFallbackCheckBox, "postalFallbackCheckBox");
            this.postalFallbackCheckBox.Name = "postalFallbackCheckBox";
            this.postalFallbackCheckBox.UseVisualStyleBackColor = true;
            this.postalFallbackCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // defautCountryLabel
            // 
            resources.ApplyResources(this.defautCountryLabel, "defautCountryLabel");
            this.defautCountryLabel.Name = "defautCountryLabel";
            // 
            // defaultCountryComboBox
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.defaultCountryComboBox, 2);
            this.defaultCountryComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.defaultCountryComboBox, "defaultCountryComboBox");
            this.defaultCountryComboBox.Name = "defaultCountryComboBox";
            this.defaultCountryComboBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.defaultCountryComboBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.defaultCountryComboBox.ValueChanged += new System.EventHandler(this.defaultCountryComboBox_ValueChanged);
            // 
            // GAVDatabaseControl
            // 
            resources.ApplyResources(this.GAVDatabaseControl, "GAVDatabaseControl");
            this.tableLayoutPanel6.SetColumnSpan(this.GAVDatabaseControl, 3);
            this.GAVDatabaseControl.DatabaseLabel = "International Database";
            this.GAVDatabaseControl.DatabaseService = null;
            this.GAVDatabaseControl.Name = "GAVDatabaseControl";
            // 
            // bevelLabel1
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.bevelLabel1, 6);
            resources.ApplyResources(this.bevelLabel1, "bevelLabel1");
            this.bevelLabel1.Name = "bevelLabel1";
            this.bevelLabel1.TabStop = false;
            // 
            // bevelLabel2
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.bevelLabel2, 6);
            resources.ApplyResources(this.bevelLabel2, "bevelLabel2");
            this.bevelLabel2.Name = "bevelLabel2";
            this.bevelLabel2.TabStop = false;
            // 
            // maximumResultsNumericEditor
            // 
            resources.ApplyResources(this.maximumResultsNumericEditor, "maximumResultsNumericEditor");
            this.maximumResultsNumericEditor.MaskInput = "nn";
            this.maximumResultsNumericEditor.MaxValue = 99;
            this.maximumResultsNumericEditor.MinValue = 1;
            this.maximumResultsNumericEditor.Name = "maximumResultsNumericEditor";
            this.maximumResultsNumericEditor.Nullable = true;
            this.maximumResultsNumericEditor.PromptChar = ' ';
            this.maximumResultsNumericEditor.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.maximumResultsNumericEditor.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.maximumResultsNumericEditor.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // bevelLabel3
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.bevelLabel3, 6);
            resources.ApplyResources(this.bevelLabel3, "bevelLabel3");
            this.bevelLabel3.Name = "bevelLabel3";
            this.bevelLabel3.TabStop = false;
            // 
            // outputCasingComboBox
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.outputCasingComboBox, 2);
            this.outputCasingComboBox.DisplayGridLines = false;
            appearance81.BackColor = System.Drawing.SystemColors.Window;
            this.outputCasingComboBox.DisplayLayout.Appearance = appearance81;
            this.outputCasingComboBox.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.outputCasingComboBox.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.outputCasingComboBox.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance82.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance82.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance82.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance82.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance82.FontData, "appearance78.FontData");
            resources.ApplyResources(appearance82, "appearance78");
            ((Infragistics.Shared.SubObjectBase)(appearance82)).ForceApplyResources = "FontData|";
            this.outputCasingComboBox.DisplayLayout.GroupByBox.Appearance = appearance82;
            appearance83.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance83.FontData, "appearance79.FontData");
            resources.ApplyResources(appearance83, "appearance79");
            ((Infragistics.Shared.SubObjectBase)(appearance83)).ForceApplyResources = "FontData|";
            this.outputCasingComboBox.DisplayLayout.GroupByBox.BandLabelAppearance = appearance83;
            this.outputCasingComboBox.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance85.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance85.BackColor2 = System.Drawing.SystemColors.Control;
            appearance85.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance85.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance85.FontData, "appearance80.FontData");
            resources.ApplyResources(appearance85, "appearance80");
            ((Infragistics.Shared.SubObjectBase)(appearance85)).ForceApplyResources = "FontData|";
            this.outputCasingComboBox.DisplayLayout.GroupByBox.PromptAppearance = appearance85;
            this.outputCasingComboBox.DisplayLayout.MaxColScrollRegions = 1;
            this.outputCasingComboBox.DisplayLayout.MaxRowScrollRegions = 1;
            appearance88.BackColor = System.Drawing.SystemColors.Window;
            appearance88.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance88.FontData, "appearance81.FontData");
            resources.ApplyResources(appearance88, "appearance81");
            ((Infragistics.Shared.SubObjectBase)(appearance88)).ForceApplyResources = "FontData|";
            this.outputCasingComboBox.DisplayLayout.Override.ActiveCellAppearance = appearance88;
            appearance27.BackColor = System.Drawing.SystemColors.Highlight;
            appearance27.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance27.FontData, "appearance82.FontData");
            resources.ApplyResources(appearance27, "appearance82");
            ((Infragistics.Shared.SubObjectBase)(appearance27)).ForceApplyResources = "FontData|";
            this.outputCasingComboBox.DisplayLayout.Override.ActiveRowAppearance = appearance27;
            this.outputCasingComboBox.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.outputCasingComboBox.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance28.FontData, "appearance83.FontData");
            resources.ApplyResources(appearance28, "appearance83");
            ((Infragistics.Shared.SubObjectBase)(appearance28)).ForceApplyResources = "FontData|";
            this.outputCasingComboBox.DisplayLayout.Override.CardAreaAppearance = appearance28;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            this.outputCasingComboBox.DisplayLayout.Override.CellAppearance = appearance29;
            this.outputCasingComboBox.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.outputCasingComboBox.DisplayLayout.Override.CellPadding = 0;
            appearance30.BackColor = System.Drawing.SystemColors.Control;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance30.FontData, "appearance85.FontData");
            resources.ApplyResources(appearance30, "appearance85");
            ((Infragistics.Shared.SubObjectBase)(appearance30)).ForceApplyResources = "FontData|";
            this.outputCasingComboBox.DisplayLayout.Override.GroupByRowAppearance = appearance30;
            this.outputCasingComboBox.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.outputCasingComboBox.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance31.BorderColor = System.Drawing.SystemColors.Window;
            this.outputCasingComboBox.DisplayLayout.Override.RowAppearance = appearance31;
            this.outputCasingComboBox.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance32.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance32.FontData, "appearance88.FontData");
            resources.ApplyResources(appearance32, "appearance88");
            ((Infragistics.Shared.SubObjectBase)(appearance32)).ForceApplyResources = "FontData|";
            this.outputCasingComboBox.DisplayLayout.Override.TemplateAddRowAppearance = appearance32;
            this.outputCasingComboBox.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.outputCasingComboBox.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.outputCasingComboBox.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.outputCasingComboBox.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.outputCasingComboBox.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.outputCasingComboBox.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.outputCasingComboBox.LimitToList = true;
            resources.ApplyResources(this.outputCasingComboBox, "outputCasingComboBox");
            this.outputCasingComboBox.Name = "outputCasingComboBox";
            this.outputCasingComboBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.outputCasingComboBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.outputCasingComboBox.ValueChanged += new System.EventHandler(this.outputCasingComboBox_ValueChanged);
            // 
            // EnableIntlCheckBox
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.EnableIntlCheckBox, 4);
            resources.ApplyResources(this.EnableIntlCheckBox, "EnableIntlCheckBox");
            this.EnableIntlCheckBox.Name = "EnableIntlCheckBox";
            this.EnableIntlCheckBox.UseVisualStyleBackColor = true;
            this.EnableIntlCheckBox.CheckedChanged += new System.EventHandler(this.EnableIntlCheckBox_CheckedChanged);
            // 
            // EnableUSCheckBox
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.EnableUSCheckBox, 4);
            resources.ApplyResources(this.EnableUSCheckBox, "EnableUSCheckBox");
            this.EnableUSCheckBox.Name = "EnableUSCheckBox";
            this.EnableUSCheckBox.UseVisualStyleBackColor = true;
            this.EnableUSCheckBox.CheckedChanged += new System.EventHandler(this.EnableUSCheckBox_CheckedChanged);
            // 
            // returnResultCodesCheckBox
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.returnResultCodesCheckBox, 3);
            resources.ApplyResources(this.returnResultCodesCheckBox, "returnResultCodesCheckBox");
            this.returnResultCodesCheckBox.Name = "returnResultCodesCheckBox";
            this.returnResultCodesCheckBox.UseVisualStyleBackColor = true;
            this.returnResultCodesCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // enableTrilliumCheckBox
            // 
            resources.ApplyResources(this.enableTrilliumCheckBox, "enableTrilliumCheckBox");
            this.enableTrilliumCheckBox.Name = "enableTrilliumCheckBox";
            this.enableTrilliumCheckBox.UseVisualStyleBackColor = true;
            this.enableTrilliumCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // enablePreciselyIDCheckBox
            // 
            resources.ApplyResources(this.enablePreciselyIDCheckBox, "enablePreciselyIDCheckBox");
            this.enablePreciselyIDCheckBox.Name = "enablePreciselyIDCheckBox";
            this.enablePreciselyIDCheckBox.UseVisualStyleBackColor = true;
            this.enablePreciselyIDCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // removeAccentMarksCheckBox
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.removeAccentMarksCheckBox, 2);
            resources.ApplyResources(this.removeAccentMarksCheckBox, "removeAccentMarksCheckBox");
            this.removeAccentMarksCheckBox.Name = "removeAccentMarksCheckBox";
            this.removeAccentMarksCheckBox.UseVisualStyleBackColor = true;
            this.removeAccentMarksCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // amasCheckBox
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.amasCheckBox, 3);
            resources.ApplyResources(this.amasCheckBox, "amasCheckBox");
            this.amasCheckBox.Name = "amasCheckBox";
            this.amasCheckBox.UseVisualStyleBackColor = true;
            this.amasCheckBox.CheckedChanged += new System.EventHandler(this.AmasCheckBox_CheckedChanged);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.AssignLOTCodesCheckBox, 3, 12);
            this.tableLayoutPanel3.Controls.Add(this.EarlyWarningSystemCheckBox, 3, 13);
            this.tableLayoutPanel3.Controls.Add(this.ResidentialDeliveryIndicatorCheckBox, 3, 14);
            this.tableLayoutPanel3.Controls.Add(this.LACSLinkCheckBox, 3, 15);
            this.tableLayoutPanel3.Controls.Add(this.SuiteLinkCheckBox, 3, 16);
            this.tableLayoutPanel3.Controls.Add(this.label1, 3, 18);
            this.tableLayoutPanel3.Controls.Add(this.ReturnSuiteLinkSecondaryComboBox, 3, 19);
            this.tableLayoutPanel3.Controls.Add(this.VacantCheckBox, 1, 17);
            this.tableLayoutPanel3.Controls.Add(this.DoorNotAccessibleCheckBox, 1, 18);
            this.tableLayoutPanel3.Controls.Add(this.ThrowbackCheckBox, 1, 19);
            this.tableLayoutPanel3.Controls.Add(this.NoSecureLocationCheckBox, 1, 20);
            this.tableLayoutPanel3.Controls.Add(this.NonDeliveryDaysCheckBox, 1, 21);
            this.tableLayoutPanel3.Controls.Add(this.CASSFlagCheckBox, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.AssignAbbrCityCheckBox, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.RemoveNoiseCharCheckBox, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.returnInputFirmCheckBox, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.allStreetMatchingCheckBox, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.r777DeliverableCheckBox, 1, 6);
            this.tableLayoutPanel3.Controls.Add(this.convertSecondarytoPMBCheckBox, 1, 7);
            this.tableLayoutPanel3.Controls.Add(this.bevelLabel4, 1, 11);
            this.tableLayoutPanel3.Controls.Add(this.saveUnitinSeparateFieldCheckBox, 1, 8);
            this.tableLayoutPanel3.Controls.Add(this.savePMBinSeparateFieldCheckBox, 1, 9);
            this.tableLayoutPanel3.Controls.Add(this.lblProcessingOptionsReturnAlias, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.ReturnAliasStreetComboBox, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblrocessingOptionsDualAddress, 3, 4);
            this.tableLayoutPanel3.Controls.Add(this.DualAddressComboBox, 3, 5);
            this.tableLayoutPanel3.Controls.Add(this.btnMailerData, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.NoStatCheckBox, 1, 16);
            this.tableLayoutPanel3.Controls.Add(this.PBSACheckBox, 1, 15);
            this.tableLayoutPanel3.Controls.Add(this.CMRACheckBox, 1, 14);
            this.tableLayoutPanel3.Controls.Add(this.DeliveryPointValidationCheckBox, 1, 12);
            this.tableLayoutPanel3.Controls.Add(this.TieBreakCheckBox, 1, 13);
            this.tableLayoutPanel3.Controls.Add(this.btnAddrScanOptions, 2, 24);
            this.tableLayoutPanel3.Controls.Add(this.label2, 3, 23);
            this.tableLayoutPanel3.Controls.Add(this.LogLevelComboBox, 3, 24);
            this.tableLayoutPanel3.Controls.Add(this.label3, 1, 24);
            this.tableLayoutPanel3.Controls.Add(this.VeriMoveDataBlockCheckBox, 3, 7);
            this.tableLayoutPanel3.Controls.Add(this.lblProcessingMode, 3, 8);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 3, 9);
            this.tableLayoutPanel3.Controls.Add(this.dpvDropCheckBox, 1, 22);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // AssignLOTCodesCheckBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.AssignLOTCodesCheckBox, 2);
            resources.ApplyResources(this.AssignLOTCodesCheckBox, "AssignLOTCodesCheckBox");
            this.AssignLOTCodesCheckBox.Name = "AssignLOTCodesCheckBox";
            this.AssignLOTCodesCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.AssignLOTCodesCheckBox.UseMnemonics = true;
            this.AssignLOTCodesCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // EarlyWarningSystemCheckBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.EarlyWarningSystemCheckBox, 2);
            resources.ApplyResources(this.EarlyWarningSystemCheckBox, "EarlyWarningSystemCheckBox");
            this.EarlyWarningSystemCheckBox.Name = "EarlyWarningSystemCheckBox";
            this.EarlyWarningSystemCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.EarlyWarningSystemCheckBox.UseMnemonics = true;
            this.EarlyWarningSystemCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ResidentialDeliveryIndicatorCheckBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.ResidentialDeliveryIndicatorCheckBox, 2);
            resources.ApplyResources(this.ResidentialDeliveryIndicatorCheckBox, "ResidentialDeliveryIndicatorCheckBox");
            this.ResidentialDeliveryIndicatorCheckBox.Name = "ResidentialDeliveryIndicatorCheckBox";
            this.ResidentialDeliveryIndicatorCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.ResidentialDeliveryIndicatorCheckBox.UseMnemonics = true;
            this.ResidentialDeliveryIndicatorCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // LACSLinkCheckBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.LACSLinkCheckBox, 2);
            resources.ApplyResources(this.LACSLinkCheckBox, "LACSLinkCheckBox");
            this.LACSLinkCheckBox.Name = "LACSLinkCheckBox";
            this.LACSLinkCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.LACSLinkCheckBox.UseMnemonics = true;
            this.LACSLinkCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.LACSLinkCheckBox.CheckedChanged += new System.EventHandler(this.CASSControlChanged);
            // 
            // SuiteLinkCheckBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.SuiteLinkCheckBox, 2);
            resources.ApplyResources(this.SuiteLinkCheckBox, "SuiteLinkCheckBox");
            this.SuiteLinkCheckBox.Name = "SuiteLinkCheckBox";
            this.SuiteLinkCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.SuiteLinkCheckBox.UseMnemonics = true;
            this.SuiteLinkCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.SuiteLinkCheckBox.CheckedChanged += new System.EventHandler(this.SuiteLinkCheckBox_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.tableLayoutPanel3.SetColumnSpan(this.label1, 2);
            this.label1.Name = "label1";
            // 
            // ReturnSuiteLinkSecondaryComboBox
            // 
            this.ReturnSuiteLinkSecondaryComboBox.DisplayGridLines = false;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.Appearance = appearance34;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance37.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance37.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance37.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance37.FontData, "appearance27.FontData");
            resources.ApplyResources(appearance37, "appearance27");
            ((Infragistics.Shared.SubObjectBase)(appearance37)).ForceApplyResources = "FontData|";
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.GroupByBox.Appearance = appearance37;
            appearance54.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance54.FontData, "appearance28.FontData");
            resources.ApplyResources(appearance54, "appearance28");
            ((Infragistics.Shared.SubObjectBase)(appearance54)).ForceApplyResources = "FontData|";
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.GroupByBox.BandLabelAppearance = appearance54;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance55.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance55.BackColor2 = System.Drawing.SystemColors.Control;
            appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance55.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance55.FontData, "appearance29.FontData");
            resources.ApplyResources(appearance55, "appearance29");
            ((Infragistics.Shared.SubObjectBase)(appearance55)).ForceApplyResources = "FontData|";
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.GroupByBox.PromptAppearance = appearance55;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.MaxColScrollRegions = 1;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.MaxRowScrollRegions = 1;
            appearance56.BackColor = System.Drawing.SystemColors.Window;
            appearance56.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance56.FontData, "appearance30.FontData");
            resources.ApplyResources(appearance56, "appearance30");
            ((Infragistics.Shared.SubObjectBase)(appearance56)).ForceApplyResources = "FontData|";
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.Override.ActiveCellAppearance = appearance56;
            appearance57.BackColor = System.Drawing.SystemColors.Highlight;
            appearance57.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance57.FontData, "appearance31.FontData");
            resources.ApplyResources(appearance57, "appearance31");
            ((Infragistics.Shared.SubObjectBase)(appearance57)).ForceApplyResources = "FontData|";
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.Override.ActiveRowAppearance = appearance57;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance58.FontData, "appearance32.FontData");
            resources.ApplyResources(appearance58, "appearance32");
            ((Infragistics.Shared.SubObjectBase)(appearance58)).ForceApplyResources = "FontData|";
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.Override.CardAreaAppearance = appearance58;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.Override.CellAppearance = appearance59;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance10.FontData, "appearance34.FontData");
            resources.ApplyResources(appearance10, "appearance34");
            ((Infragistics.Shared.SubObjectBase)(appearance10)).ForceApplyResources = "FontData|";
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.Override.RowAppearance = appearance13;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance15.FontData, "appearance37.FontData");
            resources.ApplyResources(appearance15, "appearance37");
            ((Infragistics.Shared.SubObjectBase)(appearance15)).ForceApplyResources = "FontData|";
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ReturnSuiteLinkSecondaryComboBox.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ReturnSuiteLinkSecondaryComboBox.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.ReturnSuiteLinkSecondaryComboBox, "ReturnSuiteLinkSecondaryComboBox");
            this.ReturnSuiteLinkSecondaryComboBox.Name = "ReturnSuiteLinkSecondaryComboBox";
            this.ReturnSuiteLinkSecondaryComboBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.ReturnSuiteLinkSecondaryComboBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // VacantCheckBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.VacantCheckBox, 2);
            resources.ApplyResources(this.VacantCheckBox, "VacantCheckBox");
            this.VacantCheckBox.Name = "VacantCheckBox";
            this.VacantCheckBox.Tag = "DPV";
            this.VacantCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.VacantCheckBox.UseMnemonics = true;
            this.VacantCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // DoorNotAccessibleCheckBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.DoorNotAccessibleCheckBox, 2);
            resources.ApplyResources(this.DoorNotAccessibleCheckBox, "DoorNotAccessibleCheckBox");
            this.DoorNotAccessibleCheckBox.Name = "DoorNotAccessibleCheckBox";
            this.DoorNotAccessibleCheckBox.Tag = "DPV";
            this.DoorNotAccessibleCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.DoorNotAccessibleCheckBox.UseMnemonics = true;
            this.DoorNotAccessibleCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ThrowbackCheckBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.ThrowbackCheckBox, 2);
            resources.ApplyResources(this.ThrowbackCheckBox, "ThrowbackCheckBox");
            this.ThrowbackCheckBox.Name = "ThrowbackCheckBox";
            this.ThrowbackCheckBox.Tag = "DPV";
            this.ThrowbackCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.ThrowbackCheckBox.UseMnemonics = true;
            this.ThrowbackCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // NoSecureLocationCheckBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.NoSecureLocationCheckBox, 2);
            resources.ApplyResources(this.NoSecureLocationCheckBox, "NoSecureLocationCheckBox");
            this.NoSecureLocationCheckBox.Name = "NoSecureLocationCheckBox";
            this.NoSecureLocationCheckBox.Tag = "DPV";
            this.NoSecureLocationCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.NoSecureLocationCheckBox.UseMnemonics = true;
            this.NoSecureLocationCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // NonDeliveryDaysCheckBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.NonDeliveryDaysCheckBox, 2);
            resources.ApplyResources(this.NonDeliveryDaysCheckBox, "NonDeliveryDaysCheckBox");
            this.NonDeliveryDaysCheckBox.Name = "NonDeliveryDaysCheckBox";
            this.NonDeliveryDaysCheckBox.Tag = "DPV";
            this.NonDeliveryDaysCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.NonDeliveryDaysCheckBox.UseMnemonics = true;
            this.NonDeliveryDaysCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // CASSFlagCheckBox
            // 
            resources.ApplyResources(this.CASSFlagCheckBox, "CASSFlagCheckBox");
            this.CASSFlagCheckBox.Name = "CASSFlagCheckBox";
            this.CASSFlagCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.CASSFlagCheckBox.UseMnemonics = true;
            this.CASSFlagCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.CASSFlagCheckBox.CheckedChanged += new System.EventHandler(this.CASSFlagCheckBox_CheckedChanged);
            // 
            // AssignAbbrCityCheckBox
            // 
            resources.ApplyResources(this.AssignAbbrCityCheckBox, "AssignAbbrCityCheckBox");
            this.AssignAbbrCityCheckBox.Name = "AssignAbbrCityCheckBox";
            this.AssignAbbrCityCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.AssignAbbrCityCheckBox.UseMnemonics = true;
            this.AssignAbbrCityCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.AssignAbbrCityCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // RemoveNoiseCharCheckBox
            // 
            resources.ApplyResources(this.RemoveNoiseCharCheckBox, "RemoveNoiseCharCheckBox");
            this.tableLayoutPanel3.SetColumnSpan(this.RemoveNoiseCharCheckBox, 2);
            this.RemoveNoiseCharCheckBox.Name = "RemoveNoiseCharCheckBox";
            this.RemoveNoiseCharCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.RemoveNoiseCharCheckBox.UseMnemonics = true;
            this.RemoveNoiseCharCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.RemoveNoiseCharCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // returnInputFirmCheckBox
            // 
            resources.ApplyResources(this.returnInputFirmCheckBox, "returnInputFirmCheckBox");
            this.tableLayoutPanel3.SetColumnSpan(this.returnInputFirmCheckBox, 2);
            this.returnInputFirmCheckBox.Name = "returnInputFirmCheckBox";
            this.returnInputFirmCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.returnInputFirmCheckBox.UseMnemonics = true;
            this.returnInputFirmCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.returnInputFirmCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // allStreetMatchingCheckBox
            // 
            resources.ApplyResources(this.allStreetMatchingCheckBox, "allStreetMatchingCheckBox");
            this.tableLayoutPanel3.SetColumnSpan(this.allStreetMatchingCheckBox, 2);
            this.allStreetMatchingCheckBox.Name = "allStreetMatchingCheckBox";
            this.allStreetMatchingCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.allStreetMatchingCheckBox.UseMnemonics = true;
            this.allStreetMatchingCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.allStreetMatchingCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // r777DeliverableCheckBox
            // 
            resources.ApplyResources(this.r777DeliverableCheckBox, "r777DeliverableCheckBox");
            this.tableLayoutPanel3.SetColumnSpan(this.r777DeliverableCheckBox, 2);
            this.r777DeliverableCheckBox.Name = "r777DeliverableCheckBox";
            this.r777DeliverableCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.r777DeliverableCheckBox.UseMnemonics = true;
            this.r777DeliverableCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.r777DeliverableCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // convertSecondarytoPMBCheckBox
            // 
            resources.ApplyResources(this.convertSecondarytoPMBCheckBox, "convertSecondarytoPMBCheckBox");
            this.tableLayoutPanel3.SetColumnSpan(this.convertSecondarytoPMBCheckBox, 2);
            this.convertSecondarytoPMBCheckBox.Name = "convertSecondarytoPMBCheckBox";
            this.convertSecondarytoPMBCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.convertSecondarytoPMBCheckBox.UseMnemonics = true;
            this.convertSecondarytoPMBCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.convertSecondarytoPMBCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // bevelLabel4
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.bevelLabel4, 4);
            resources.ApplyResources(this.bevelLabel4, "bevelLabel4");
            this.bevelLabel4.Name = "bevelLabel4";
            this.bevelLabel4.TabStop = false;
            // 
            // saveUnitinSeparateFieldCheckBox
            // 
            resources.ApplyResources(this.saveUnitinSeparateFieldCheckBox, "saveUnitinSeparateFieldCheckBox");
            this.tableLayoutPanel3.SetColumnSpan(this.saveUnitinSeparateFieldCheckBox, 2);
            this.saveUnitinSeparateFieldCheckBox.Name = "saveUnitinSeparateFieldCheckBox";
            this.saveUnitinSeparateFieldCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.saveUnitinSeparateFieldCheckBox.UseMnemonics = true;
            this.saveUnitinSeparateFieldCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.saveUnitinSeparateFieldCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // savePMBinSeparateFieldCheckBox
            // 
            resources.ApplyResources(this.savePMBinSeparateFieldCheckBox, "savePMBinSeparateFieldCheckBox");
            this.tableLayoutPanel3.SetColumnSpan(this.savePMBinSeparateFieldCheckBox, 2);
            this.savePMBinSeparateFieldCheckBox.Name = "savePMBinSeparateFieldCheckBox";
            this.savePMBinSeparateFieldCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.savePMBinSeparateFieldCheckBox.UseMnemonics = true;
            this.savePMBinSeparateFieldCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.savePMBinSeparateFieldCheckBox.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // lblProcessingOptionsReturnAlias
            // 
            resources.ApplyResources(this.lblProcessingOptionsReturnAlias, "lblProcessingOptionsReturnAlias");
            this.lblProcessingOptionsReturnAlias.Name = "lblProcessingOptionsReturnAlias";
            // 
            // ReturnAliasStreetComboBox
            // 
            this.ReturnAliasStreetComboBox.DisplayGridLines = false;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            this.ReturnAliasStreetComboBox.DisplayLayout.Appearance = appearance22;
            this.ReturnAliasStreetComboBox.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ReturnAliasStreetComboBox.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ReturnAliasStreetComboBox.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance24.FontData, "appearance54.FontData");
            resources.ApplyResources(appearance24, "appearance54");
            ((Infragistics.Shared.SubObjectBase)(appearance24)).ForceApplyResources = "FontData|";
            this.ReturnAliasStreetComboBox.DisplayLayout.GroupByBox.Appearance = appearance24;
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance25.FontData, "appearance55.FontData");
            resources.ApplyResources(appearance25, "appearance55");
            ((Infragistics.Shared.SubObjectBase)(appearance25)).ForceApplyResources = "FontData|";
            this.ReturnAliasStreetComboBox.DisplayLayout.GroupByBox.BandLabelAppearance = appearance25;
            this.ReturnAliasStreetComboBox.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance61.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance61.BackColor2 = System.Drawing.SystemColors.Control;
            appearance61.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance61.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance61.FontData, "appearance56.FontData");
            resources.ApplyResources(appearance61, "appearance56");
            ((Infragistics.Shared.SubObjectBase)(appearance61)).ForceApplyResources = "FontData|";
            this.ReturnAliasStreetComboBox.DisplayLayout.GroupByBox.PromptAppearance = appearance61;
            this.ReturnAliasStreetComboBox.DisplayLayout.MaxColScrollRegions = 1;
            this.ReturnAliasStreetComboBox.DisplayLayout.MaxRowScrollRegions = 1;
            appearance62.BackColor = System.Drawing.SystemColors.Window;
            appearance62.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance62.FontData, "appearance57.FontData");
            resources.ApplyResources(appearance62, "appearance57");
            ((Infragistics.Shared.SubObjectBase)(appearance62)).ForceApplyResources = "FontData|";
            this.ReturnAliasStreetComboBox.DisplayLayout.Override.ActiveCellAppearance = appearance62;
            appearance63.BackColor = System.Drawing.SystemColors.Highlight;
            appearance63.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance63.FontData, "appearance58.FontData");
            resources.ApplyResources(appearance63, "appearance58");
            ((Infragistics.Shared.SubObjectBase)(appearance63)).ForceApplyResources = "FontData|";
            this.ReturnAliasStreetComboBox.DisplayLayout.Override.ActiveRowAppearance = appearance63;
            this.ReturnAliasStreetComboBox.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ReturnAliasStreetComboBox.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance21.FontData, "appearance59.FontData");
            resources.ApplyResources(appearance21, "appearance59");
            ((Infragistics.Shared.SubObjectBase)(appearance21)).ForceApplyResources = "FontData|";
            this.ReturnAliasStreetComboBox.DisplayLayout.Override.CardAreaAppearance = appearance21;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            this.ReturnAliasStreetComboBox.DisplayLayout.Override.CellAppearance = appearance16;
            this.ReturnAliasStreetComboBox.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ReturnAliasStreetComboBox.DisplayLayout.Override.CellPadding = 0;
            appearance26.BackColor = System.Drawing.SystemColors.Control;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance26.FontData, "appearance10.FontData");
            resources.ApplyResources(appearance26, "appearance10");
            ((Infragistics.Shared.SubObjectBase)(appearance26)).ForceApplyResources = "FontData|";
            this.ReturnAliasStreetComboBox.DisplayLayout.Override.GroupByRowAppearance = appearance26;
            this.ReturnAliasStreetComboBox.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ReturnAliasStreetComboBox.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.ReturnAliasStreetComboBox.DisplayLayout.Override.RowAppearance = appearance36;
            this.ReturnAliasStreetComboBox.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance49.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance49.FontData, "appearance13.FontData");
            resources.ApplyResources(appearance49, "appearance13");
            ((Infragistics.Shared.SubObjectBase)(appearance49)).ForceApplyResources = "FontData|";
            this.ReturnAliasStreetComboBox.DisplayLayout.Override.TemplateAddRowAppearance = appearance49;
            this.ReturnAliasStreetComboBox.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ReturnAliasStreetComboBox.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ReturnAliasStreetComboBox.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ReturnAliasStreetComboBox.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ReturnAliasStreetComboBox.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ReturnAliasStreetComboBox.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.ReturnAliasStreetComboBox, "ReturnAliasStreetComboBox");
            this.ReturnAliasStreetComboBox.Name = "ReturnAliasStreetComboBox";
            this.ReturnAliasStreetComboBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.ReturnAliasStreetComboBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ReturnAliasStreetComboBox.ValueChanged += new System.EventHandler(this.ControlChanged);
            // 
            // lblrocessingOptionsDualAddress
            // 
            resources.ApplyResources(this.lblrocessingOptionsDualAddress, "lblrocessingOptionsDualAddress");
            this.lblrocessingOptionsDualAddress.Name = "lblrocessingOptionsDualAddress";
            // 
            // DualAddressComboBox
            // 
            this.DualAddressComboBox.DisplayGridLines = false;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            this.DualAddressComboBox.DisplayLayout.Appearance = appearance17;
            this.DualAddressComboBox.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.DualAddressComboBox.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.DualAddressComboBox.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance18.FontData, "appearance15.FontData");
            resources.ApplyResources(appearance18, "appearance15");
            ((Infragistics.Shared.SubObjectBase)(appearance18)).ForceApplyResources = "FontData|";
            this.DualAddressComboBox.DisplayLayout.GroupByBox.Appearance = appearance18;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance19.FontData, "appearance16.FontData");
            resources.ApplyResources(appearance19, "appearance16");
            ((Infragistics.Shared.SubObjectBase)(appearance19)).ForceApplyResources = "FontData|";
            this.DualAddressComboBox.DisplayLayout.GroupByBox.BandLabelAppearance = appearance19;
            this.DualAddressComboBox.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance20.BackColor2 = System.Drawing.SystemColors.Control;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance20.FontData, "appearance17.FontData");
            resources.ApplyResources(appearance20, "appearance17");
            ((Infragistics.Shared.SubObjectBase)(appearance20)).ForceApplyResources = "FontData|";
            this.DualAddressComboBox.DisplayLayout.GroupByBox.PromptAppearance = appearance20;
            this.DualAddressComboBox.DisplayLayout.MaxColScrollRegions = 1;
            this.DualAddressComboBox.DisplayLayout.MaxRowScrollRegions = 1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1.FontData, "appearance18.FontData");
            resources.ApplyResources(appearance1, "appearance18");
            ((Infragistics.Shared.SubObjectBase)(appearance1)).ForceApplyResources = "FontData|";
            this.DualAddressComboBox.DisplayLayout.Override.ActiveCellAppearance = appearance1;
            appearance2.BackColor = System.Drawing.SystemColors.Highlight;
            appearance2.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance2.FontData, "appearance19.FontData");
            resources.ApplyResources(appearance2, "appearance19");
            ((Infragistics.Shared.SubObjectBase)(appearance2)).ForceApplyResources = "FontData|";
            this.DualAddressComboBox.DisplayLayout.Override.ActiveRowAppearance = appearance2;
            this.DualAddressComboBox.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.DualAddressComboBox.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance3.FontData, "appearance20.FontData");
            resources.ApplyResources(appearance3, "appearance20");
            ((Infragistics.Shared.SubObjectBase)(appearance3)).ForceApplyResources = "FontData|";
            this.DualAddressComboBox.DisplayLayout.Override.CardAreaAppearance = appearance3;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            this.DualAddressComboBox.DisplayLayout.Override.CellAppearance = appearance12;
            this.DualAddressComboBox.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.DualAddressComboBox.DisplayLayout.Override.CellPadding = 0;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance23.FontData, "appearance22.FontData");
            resources.ApplyResources(appearance23, "appearance22");
            ((Infragistics.Shared.SubObjectBase)(appearance23)).ForceApplyResources = "FontData|";
            this.DualAddressComboBox.DisplayLayout.Override.GroupByRowAppearance = appearance23;
            this.DualAddressComboBox.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.DualAddressComboBox.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.DualAddressComboBox.DisplayLayout.Override.RowAppearance = appearance33;
            this.DualAddressComboBox.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance35.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance35.FontData, "appearance25.FontData");
            resources.ApplyResources(appearance35, "appearance25");
            ((Infragistics.Shared.SubObjectBase)(appearance35)).ForceApplyResources = "FontData|";
            this.DualAddressComboBox.DisplayLayout.Override.TemplateAddRowAppearance = appearance35;
            this.DualAddressComboBox.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.DualAddressComboBox.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.DualAddressComboBox.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.DualAddressComboBox.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.DualAddressComboBox.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.DualAddressComboBox.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.DualAddressComboBox, "DualAddressComboBox");
            this.DualAddressComboBox.Name = "DualAddressComboBox";
            this.DualAddressComboBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.DualAddressComboBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.DualAddressComboBox.ValueChanged += new System.EventHandler(this.ControlChanged);
            // 
            // btnMailerData
            // 
            this.tableLayoutPanel3.SetRowSpan(this.btnMailerData, 2);
            resources.ApplyResources(this.btnMailerData, "btnMailerData");
            this.btnMailerData.Name = "btnMailerData";
            this.btnMailerData.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.btnMailerData.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnMailerData.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.btnMailerData.Click += new System.EventHandler(this.btnMailerData_Click);
            // 
            // NoStatCheckBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.NoStatCheckBox, 2);
            resources.ApplyResources(this.NoStatCheckBox, "NoStatCheckBox");
            this.NoStatCheckBox.Name = "NoStatCheckBox";
            this.NoStatCheckBox.Tag = "DPV";
            this.NoStatCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.NoStatCheckBox.UseMnemonics = true;
            this.NoStatCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // PBSACheckBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.PBSACheckBox, 2);
            resources.ApplyResources(this.PBSACheckBox, "PBSACheckBox");
            this.PBSACheckBox.Name = "PBSACheckBox";
            this.PBSACheckBox.Tag = "DPV";
            this.PBSACheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.PBSACheckBox.UseMnemonics = true;
            this.PBSACheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // CMRACheckBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.CMRACheckBox, 2);
            resources.ApplyResources(this.CMRACheckBox, "CMRACheckBox");
            this.CMRACheckBox.Name = "CMRACheckBox";
            this.CMRACheckBox.Tag = "DPV";
            this.CMRACheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.CMRACheckBox.UseMnemonics = true;
            this.CMRACheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // DeliveryPointValidationCheckBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.DeliveryPointValidationCheckBox, 2);
            resources.ApplyResources(this.DeliveryPointValidationCheckBox, "DeliveryPointValidationCheckBox");
            this.DeliveryPointValidationCheckBox.Name = "DeliveryPointValidationCheckBox";
            this.DeliveryPointValidationCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.DeliveryPointValidationCheckBox.UseMnemonics = true;
            this.DeliveryPointValidationCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.DeliveryPointValidationCheckBox.CheckedChanged += new System.EventHandler(this.DeliveryPointValidationCheckBox_CheckedChanged);
            // 
            // TieBreakCheckBox
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.TieBreakCheckBox, 2);
            resources.ApplyResources(this.TieBreakCheckBox, "TieBreakCheckBox");
            this.TieBreakCheckBox.Name = "TieBreakCheckBox";
            this.TieBreakCheckBox.Tag = "DPV";
            this.TieBreakCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.TieBreakCheckBox.UseMnemonics = true;
            this.TieBreakCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // btnAddrScanOptions
            // 
            resources.ApplyResources(this.btnAddrScanOptions, "btnAddrScanOptions");
            this.btnAddrScanOptions.Name = "btnAddrScanOptions";
            this.tableLayoutPanel3.SetRowSpan(this.btnAddrScanOptions, 2);
            this.btnAddrScanOptions.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.btnAddrScanOptions.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnAddrScanOptions.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.btnAddrScanOptions.Click += new System.EventHandler(this.btnAddrScanOptions_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // LogLevelComboBox
            // 
            this.LogLevelComboBox.DisplayGridLines = false;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            this.LogLevelComboBox.DisplayLayout.Appearance = appearance38;
            this.LogLevelComboBox.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.LogLevelComboBox.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.LogLevelComboBox.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance39.FontData, "appearance61.FontData");
            resources.ApplyResources(appearance39, "appearance61");
            ((Infragistics.Shared.SubObjectBase)(appearance39)).ForceApplyResources = "FontData|";
            this.LogLevelComboBox.DisplayLayout.GroupByBox.Appearance = appearance39;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance40.FontData, "appearance62.FontData");
            resources.ApplyResources(appearance40, "appearance62");
            ((Infragistics.Shared.SubObjectBase)(appearance40)).ForceApplyResources = "FontData|";
            this.LogLevelComboBox.DisplayLayout.GroupByBox.BandLabelAppearance = appearance40;
            this.LogLevelComboBox.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance41.BackColor2 = System.Drawing.SystemColors.Control;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance41.FontData, "appearance63.FontData");
            resources.ApplyResources(appearance41, "appearance63");
            ((Infragistics.Shared.SubObjectBase)(appearance41)).ForceApplyResources = "FontData|";
            this.LogLevelComboBox.DisplayLayout.GroupByBox.PromptAppearance = appearance41;
            this.LogLevelComboBox.DisplayLayout.MaxColScrollRegions = 1;
            this.LogLevelComboBox.DisplayLayout.MaxRowScrollRegions = 1;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance42.FontData, "appearance21.FontData");
            resources.ApplyResources(appearance42, "appearance21");
            ((Infragistics.Shared.SubObjectBase)(appearance42)).ForceApplyResources = "FontData|";
            this.LogLevelComboBox.DisplayLayout.Override.ActiveCellAppearance = appearance42;
            appearance43.BackColor = System.Drawing.SystemColors.Highlight;
            appearance43.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance43.FontData, "appearance24.FontData");
            resources.ApplyResources(appearance43, "appearance24");
            ((Infragistics.Shared.SubObjectBase)(appearance43)).ForceApplyResources = "FontData|";
            this.LogLevelComboBox.DisplayLayout.Override.ActiveRowAppearance = appearance43;
            this.LogLevelComboBox.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.LogLevelComboBox.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance44.FontData, "appearance26.FontData");
            resources.ApplyResources(appearance44, "appearance26");
            ((Infragistics.Shared.SubObjectBase)(appearance44)).ForceApplyResources = "FontData|";
            this.LogLevelComboBox.DisplayLayout.Override.CardAreaAppearance = appearance44;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            this.LogLevelComboBox.DisplayLayout.Override.CellAppearance = appearance45;
            this.LogLevelComboBox.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.LogLevelComboBox.DisplayLayout.Override.CellPadding = 0;
            appearance46.BackColor = System.Drawing.SystemColors.Control;
            appearance46.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance46.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance46.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance46.FontData, "appearance36.FontData");
            resources.ApplyResources(appearance46, "appearance36");
            ((Infragistics.Shared.SubObjectBase)(appearance46)).ForceApplyResources = "FontData|";
            this.LogLevelComboBox.DisplayLayout.Override.GroupByRowAppearance = appearance46;
            this.LogLevelComboBox.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.LogLevelComboBox.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance47.BorderColor = System.Drawing.SystemColors.Window;
            this.LogLevelComboBox.DisplayLayout.Override.RowAppearance = appearance47;
            this.LogLevelComboBox.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance48.FontData, "appearance49.FontData");
            resources.ApplyResources(appearance48, "appearance49");
            ((Infragistics.Shared.SubObjectBase)(appearance48)).ForceApplyResources = "FontData|";
            this.LogLevelComboBox.DisplayLayout.Override.TemplateAddRowAppearance = appearance48;
            this.LogLevelComboBox.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.LogLevelComboBox.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.LogLevelComboBox.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.LogLevelComboBox.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.LogLevelComboBox.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.LogLevelComboBox.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.LogLevelComboBox, "LogLevelComboBox");
            this.LogLevelComboBox.Name = "LogLevelComboBox";
            this.LogLevelComboBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.LogLevelComboBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // VeriMoveDataBlockCheckBox
            // 
            resources.ApplyResources(this.VeriMoveDataBlockCheckBox, "VeriMoveDataBlockCheckBox");
            this.VeriMoveDataBlockCheckBox.Name = "VeriMoveDataBlockCheckBox";
            this.VeriMoveDataBlockCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.VeriMoveDataBlockCheckBox.UseMnemonics = true;
            this.VeriMoveDataBlockCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.VeriMoveDataBlockCheckBox.CheckedChanged += new System.EventHandler(this.VeriMoveDataBlockCheckBox_CheckChanged);
            // 
            // lblProcessingMode
            // 
            resources.ApplyResources(this.lblProcessingMode, "lblProcessingMode");
            this.lblProcessingMode.Name = "lblProcessingMode";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.radioButtonBatch, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonInteractive, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // radioButtonBatch
            // 
            resources.ApplyResources(this.radioButtonBatch, "radioButtonBatch");
            this.radioButtonBatch.Name = "radioButtonBatch";
            this.radioButtonBatch.TabStop = true;
            this.radioButtonBatch.Tag = "B";
            this.radioButtonBatch.UseVisualStyleBackColor = true;
            this.radioButtonBatch.CheckedChanged += new System.EventHandler(this.radioButtonBatch_CheckedChanged);
            // 
            // radioButtonInteractive
            // 
            resources.ApplyResources(this.radioButtonInteractive, "radioButtonInteractive");
            this.radioButtonInteractive.Name = "radioButtonInteractive";
            this.radioButtonInteractive.TabStop = true;
            this.radioButtonInteractive.Tag = "I";
            this.radioButtonInteractive.UseVisualStyleBackColor = true;
            this.radioButtonInteractive.CheckedChanged += new System.EventHandler(this.radioButtonInteractive_CheckedChanged);
            // 
            // dpvDropCheckBox
            // 
            resources.ApplyResources(this.dpvDropCheckBox, "dpvDropCheckBox");
            this.dpvDropCheckBox.Name = "dpvDropCheckBox";
            this.dpvDropCheckBox.Tag = "DPV";
            this.dpvDropCheckBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.dpvDropCheckBox.UseMnemonics = true;
            this.dpvDropCheckBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.canMailerDataControl1, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // canMailerDataControl1
            // 
            this.canMailerDataControl1.BackColor = System.Drawing.SystemColors.Control;
            this.canMailerDataControl1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.canMailerDataControl1, "canMailerDataControl1");
            this.canMailerDataControl1.MailerAddress = "";
            this.canMailerDataControl1.MailerCityLine = "";
            this.canMailerDataControl1.MailerCPCNumber = "";
            this.canMailerDataControl1.MailerName = "";
            this.canMailerDataControl1.Name = "canMailerDataControl1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControl1.Controls.Add(this.ultraTabPageControl1);
            this.tabControl1.Controls.Add(this.ultraTabPageControl5);
            this.tabControl1.Controls.Add(this.ultraTabPageControl2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            ultraTab5.TabPage = this.ultraTabPageControl5;
            resources.ApplyResources(ultraTab5, "ultraTab5");
            ((Infragistics.Shared.SubObjectBase)(ultraTab5)).ForceApplyResources = "";
            appearance64.BackColor = System.Drawing.Color.Transparent;
            appearance64.BackColor2 = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearance64.FontData, "appearance64.FontData");
            resources.ApplyResources(appearance64, "appearance64");
            ((Infragistics.Shared.SubObjectBase)(appearance64)).ForceApplyResources = "FontData|";
            ultraTab2.SelectedAppearance = appearance64;
            ultraTab2.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ((Infragistics.Shared.SubObjectBase)(ultraTab2)).ForceApplyResources = "";
            ultraTab1.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ((Infragistics.Shared.SubObjectBase)(ultraTab1)).ForceApplyResources = "";
            this.tabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab5,
            ultraTab2,
            ultraTab1});
            this.tabControl1.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.tabControl1.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // GlobalAddressValidationControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tabControl1);
            this.Name = "GlobalAddressValidationControl";
            this.ultraTabPageControl5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.matchModeComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultCountryComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumResultsNumericEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outputCasingComboBox)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AssignLOTCodesCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EarlyWarningSystemCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResidentialDeliveryIndicatorCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LACSLinkCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SuiteLinkCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReturnSuiteLinkSecondaryComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VacantCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DoorNotAccessibleCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThrowbackCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoSecureLocationCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NonDeliveryDaysCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CASSFlagCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AssignAbbrCityCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemoveNoiseCharCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnInputFirmCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.allStreetMatchingCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.r777DeliverableCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.convertSecondarytoPMBCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveUnitinSeparateFieldCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.savePMBinSeparateFieldCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReturnAliasStreetComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DualAddressComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoStatCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBSACheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CMRACheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeliveryPointValidationCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TieBreakCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogLevelComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VeriMoveDataBlockCheckBox)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dpvDropCheckBox)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.canMailerDataControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
