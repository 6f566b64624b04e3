using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation.Properties;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation
{
    /// <summary>
    /// This is the main user control for the Global Address Validation plugin
    /// configuration user interface
    /// </summary>
    public partial class GlobalAddressValidationControl : Controls.UserControl
    {
        private void LoadAliasOptions()
        {
            this.ReturnAliasStreetComboBox.Clear();

            // Items are keyed by enum name and show the localized text. The list is filled only
            // when it is empty after Clear.
            if (this.ReturnAliasStreetComboBox.ItemCount == 0)
            {
                string[] names = Enum.GetNames(typeof(AliasStreetSettings));
                foreach (string name in names)
                {
                    this.ReturnAliasStreetComboBox.AddItem(name,
                        ConvertModeToLocalizedString(name));
                }
            }

            // The default is chosen by display text, so it depends on the localized resource
            // matching one of the ConvertModeToLocalizedString results.
            this.ReturnAliasStreetComboBox.Text = Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation.Properties.Resources.ON;
        }

        /// <summary>
        /// Loads the casing options
        /// </summary>
        private void LoadCasingOptions()
        {
            this.outputCasingComboBox.Clear();

            if (this.outputCasingComboBox.ItemCount == 0)
            {

                string[] names = Enum.GetNames(typeof(CasingSettings));
                foreach (string name in names)
                {
                    this.outputCasingComboBox.AddItem(name,
                        ConvertModeToLocalizedString(name));
                }
            }

            this.outputCasingComboBox.Text = Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation.Properties.Resources.CaseMixed;
        }

        /// <summary>
        /// loads the dual options into the command box
        /// </summary>
        private void LoadDualOptions()
        {
            this.DualAddressComboBox.Clear();
            if (this.DualAddressComboBox.ItemCount == 0)
            {
                string[] names = Enum.GetNames(typeof(DualAddressSettings));
                foreach (string name in names)
                {
                    this.DualAddressComboBox.AddItem(name,
                        ConvertModeToLocalizedString(name));
                }
            }

            this.DualAddressComboBox.Text = Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation.Properties.Resources.P;
        }

        /// <summary>
        /// Loads the match_modes
        /// </summary>
        private void LoadMatchMode()
        {
            this.matchModeComboBox.Clear();

            if (this.matchModeComboBox.ItemCount == 0)
            {
                string[] names = Enum.GetNames(typeof(Match_Mode));
                foreach (string name in names)
                {
                    this.matchModeComboBox.AddItem(name,
                        ConvertModeToLocalizedString(name));
                }
            }
            // Unlike the other lists, the default here is set through Value with an enum member,
            // not through Text with a resource string.
            this.matchModeComboBox.Value = GlobalAddressValidationControl.Match_Mode.Relaxed;
        }

        /// <summary>
        /// load the return suite link correction options
        /// </summary>
        private void LoadSLKSecondaryOptions()
        {
            this.ReturnSuiteLinkSecondaryComboBox.Clear();

            if (this.ReturnSuiteLinkSecondaryComboBox.ItemCount == 0)
            {
  
                string[] names = Enum.GetNames(typeof(ReturnSuiteLinkSecondarySettings));
                foreach (string name in names)
                {
                    this.ReturnSuiteLinkSecondaryComboBox.AddItem(name,
                        ConvertModeToLocalizedString(name));
                }
            }

            // The secondary option list is enabled or disabled separately, by
            // SuiteLinkCheckBox_CheckedChanged and setDisabledFields.
            this.ReturnSuiteLinkSecondaryComboBox.Text = Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation.Properties.Resources.B;
        }

        /// <summary>
        /// Loads the log level options
        /// </summary>
        private void LoadLogLevelOptions()
        {
             
            this.LogLevelComboBox.Clear();

            if (this.LogLevelComboBox.ItemCount == 0)
            {
                
                string[] names = Enum.GetNames(typeof(LogLevelsettings));
                foreach (string name in names)
                {
                    this.LogLevelComboBox.AddItem(name,
                        ConvertModeToLocalizedString(name));
                }
            }

            this.LogLevelComboBox.Text = Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation.Properties.Resources.LL_2;
        }

        /// <summary>
        /// saves the process options
        /// </summary>
        private void SaveProcessOptions()
        {
            //save the property values
            string tempVal = this.CASS_Flag ? "Y" : "N";
            // Every check box is stored as "Y" or "N", never as a .NET bool string.
            this.propertySet[CASS_FLAG] = tempVal;

            tempVal = this.AssignAbbrCity ? "Y" : "N";
            this.propertySet[ASSIGN_ABBR_CITY] = tempVal;

            tempVal = this.RemoveNoiseChar ? "Y" : "N";
            this.propertySet[REMOVE_NOISE_CHARACTERS] = tempVal;

            tempVal = this.ReturnInputFirm ? "Y" : "N";
            this.propertySet[RETURN_INPUT_FIRM] = tempVal;

            tempVal = this.allStreetMatching ? "Y" : "N";
            this.propertySet[ALL_STREET_MATCHING] = tempVal;

            tempVal = this.r777Deliverable ? "Y" : "N";
            this.propertySet[R777_DELIVERABLE] = tempVal;

            tempVal = this.convertSecondarytoPMB ? "Y" : "N";
            this.propertySet[CONVERT_SEC_TO_PMB] = tempVal;

            tempVal = this.saveUnitinSeparateField ? "Y" : "N";
            this.propertySet[STANDALONE_UNIT] = tempVal;

            tempVal = this.savePMBinSeparateField ? "Y" : "N";
            this.propertySet[STANDALONE_PMB] = tempVal;

            tempVal = this.EarlyWarningSystem ? "Y" : "N";
            this.propertySet[EARLY_WARNING_SYSTEM] = tempVal;

            tempVal = this.SuiteLink ? "Y" : "N";
            this.propertySet[SUITELINK_INDICATOR] = tempVal;

            tempVal = this.VMDataBlock ? "Y" : "N";
            // This key is a literal rather than a constant like the others, so a rename elsewhere
            // will not reach it.
            this.propertySet["VM_Datablock"] = tempVal;

            tempVal = this.ReturnAliasStreet;
            this.propertySet[RETURN_ALIAS_STREET] = tempVal;

            tempVal = this.DualAddress;
            // The dual address and log level values are passed through their converters with true
            // before storing. Alias street and processing mode are stored without conversion.
            this.propertySet[DUAL_ADDRESS] = this.convertDualOption(tempVal, true);

            tempVal = this.convertLogLevel(this.LogLevel, true);
            this.propertySet[LOG_LEVEL] = tempVal;
            
            tempVal = this.ProcessingMode;
            this.propertySet[PROCESSING_MODE] = tempVal;
        }

        /// <summary>
        /// saves the additional process options
        /// </summary>
        private void SaveAdditionalProcessingOptions()
        {
            //save the property values
            string tempVal = this.ResidentialDeliveryIndicator ? "Y" : "N";
            this.propertySet[RDI_INDICATOR] = tempVal;

            tempVal = this.AssignLOTCodes ? "Y" : "N";
            this.propertySet[ASSIGN_LOT] = tempVal;

            tempVal = this.EarlyWarningSystem ? "Y" : "N";
            // EARLY_WARNING_SYSTEM is also written by SaveProcessOptions from the same property,
            // so either order stores the same value.
            this.propertySet[EARLY_WARNING_SYSTEM] = tempVal;

            tempVal = this.LACSLink ? "Y" : "N";
            this.propertySet[LACSLINK_INDICATOR] = tempVal;

            tempVal = this.DeliveryPointValidation ? "Y" : "N";
            this.propertySet[DPV_INDICATOR] = tempVal;

            tempVal = this.CMRA ? "Y" : "N";
            this.propertySet[DPV_CMRA] = tempVal;

            tempVal = this.PBSA ? "Y" : "N";
            this.propertySet[DPV_PBSA] = tempVal;

            tempVal = this.NoStat ? "Y" : "N";
            this.propertySet[DPV_NO_STAT] = tempVal;

            tempVal = this.TieBreak ? "Y" : "N";
            this.propertySet[DPV_TIE_BREAK] = tempVal;

            tempVal = this.Vacant ? "Y" : "N";
            this.propertySet[DPV_VACANT] = tempVal;

            tempVal = this.DoorNotAccessible ? "Y" : "N";
            this.propertySet[DPV_DNA] = tempVal;

            tempVal = this.Throwback ? "Y" : "N";
            this.propertySet[DPV_THROWBACK] = tempVal;

            tempVal = this.NoSecureLocation ? "Y" : "N";
            this.propertySet[DPV_NSL] = tempVal;

            tempVal = this.NonDeliveryDays ? "Y" : "N";
            this.propertySet[DPV_NDD] = tempVal;

            tempVal = this.DPVDrop ? "Y" : "N";
            this.propertySet[DPV_DROP] = tempVal;

            tempVal = this.ReturnSuiteLinkSecondary;
            this.propertySet[RETURN_SLK_SECONDARY] = tempVal;
        }


        /// <summary>
        /// save the mailer data options
        /// </summary>
        private void SaveMailerNameOptions()
        {
            // Null until the mailer data button has been clicked. In that case no mailer keys are
            // written and the stored values stay as they were.
            if (this.mailerDataDialog != null)
            {
                foreach (string key in this.mailerDataDialog.Values.Keys)
                {
                    // Keys are copied as they are, so a dialog key that matches a key written by
                    // another save method overwrites it, depending on which save runs later.
                    this.propertySet[key] = this.mailerDataDialog.Values[key];
                }
            }
        }

        /// <summary>
        /// save the address scan options
        /// </summary>
        private void SaveAddrScanOptions()
        {
            if (this.addrScanDialog != null)
            {
                foreach (string key in this.addrScanDialog.Values.Keys)
                {
                    this.propertySet[key] = this.addrScanDialog.Values[key];
                }
            }
        }

        /// <summary>
        /// handles the content change event this is raised when the user changes something
        /// on the process options page
        /// </summary>
        protected void OnContentChanged()
        {
            if (this.ContentChangedEvent != null)
            {
                // Raised with string.Empty as the sender rather than this control. The null check
                // means no subscribers is not an error.
                this.ContentChangedEvent(string.Empty, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Determines the state of the DPV options
        /// </summary>
        /// <param name="isChecked"></param>
        private void SetDPVEnabled(bool isChecked)
        {
            // DeliveryPointValidationCheckBox itself is not in this list. Disabling these boxes
            // leaves their Checked state unchanged, so their values are still saved.
            List<Control> controlList = new List<Control>{
                CMRACheckBox, PBSACheckBox, NoStatCheckBox, TieBreakCheckBox, VacantCheckBox,
                DoorNotAccessibleCheckBox, ThrowbackCheckBox, NoSecureLocationCheckBox, NonDeliveryDaysCheckBox,
                dpvDropCheckBox};

            foreach (Control current in controlList)
            {
                current.Enabled = isChecked;
            }
        }

        /// <summary>
        /// called when the user checks or unchecks the 
        /// delivery point validation - this enables or disables all
        /// delivery point validation options
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeliveryPointValidationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            //determine what the current state is
            this.SetDPVEnabled(this.DeliveryPointValidationCheckBox.Checked);
            //pass this information to the cass logic
            this.CASSControlChanged(sender, e);
                        
            //fire our events so the dirty flag can be set.
            this.ControlChanged(sender, e);
        }

        /// <summary>
        /// called when the user changes the match mode drop down value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void matchModeComboBox_ValueChanged(object sender, EventArgs e)
        {
            //determine state of max count
            this.maximumResultsNumericEditor.Enabled = this.MatchMode.
                    Equals(GlobalAddressValidationControl.Match_Mode.Relaxed.ToString());
            
            //set visibility
            this.SetControlVisiblity();

            //fire our events so the dirty flag can be set.
            this.ControlChanged(sender, e);
            // Raises both the dirty notification and the content change, whereas the check box
            // handlers raise only ControlChanged.
            this.OnContentChanged();
        }

        /// <summary>
        /// called when the selection value of the default country has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void defaultCountryComboBox_ValueChanged(object sender, EventArgs e)
        {
            //clear any error warnings
            if (!string.IsNullOrEmpty(this.defaultCountryComboBox.Text))
            {
                // ErrorProvider.Clear removes every error this provider shows, not only the one on
                // this combo box. An empty selection neither clears errors nor raises content
                // changed.
                this.errorProvider.Clear();
                this.OnContentChanged();
            }
        }

        /// <summary>
        /// called when the selection value of the casing options have changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void outputCasingComboBox_ValueChanged(object sender, EventArgs e)
        {
            //clear any error warnings
            if (!string.IsNullOrEmpty(this.outputCasingComboBox.Text))
            {
                // Same rule as the default country: errors are cleared and content changed is
                // raised only when the text is non-empty.
                this.errorProvider.Clear();
                this.OnContentChanged();
            }
        }

        /// <summary>
        /// called when the user clicks the mailer data button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMailerData_Click(object sender, EventArgs e)
        {
            //initialize the mailer data plugin if it has not already been initialized
            if (this.mailerDataDialog == null)
            {
                // The dialog is created once and reused, so it keeps its instance across openings.
                // Its Values are reassigned from reportValues each time it opens.
                this.mailerDataDialog = new MailerDataDialog();
            }

            // display the dialog

            // get the IDialog server reference
            this.dialogInstance = this._context.GetInterface<IDialog>();

            // create an editor dialog with 2 buttons
            ICommonEditorDialog dialog = this.dialogInstance.CreateEditorDialog(this.mailerDataDialog,
                GlobalAddressValidationControl.MailerDialogTitle,
               EditorButtons.OK | EditorButtons.Cancel, EditorButton.OK, EditorButton.Cancel);
            //set the locale
            this.mailerDataDialog.ResourceManager = this.locRM;

            //load the current options
            this.mailerDataDialog.Values = this.reportValues;

            //initialize the control values
            this.mailerDataDialog.LoadData();

            //show the dialog to the user
            if (dialog.ShowDialog() == EditorResult.OK)
            {
                //determine if any changes have been made
                if (this.mailerDataDialog.IsDirty)
                {
                    //save the values that have been changed
                    this.mailerDataDialog.SaveChanges();
                    //flag that changes have been made
                    this.IsDirty = true;
                }
            }
        }

        /// <summary>
        /// called whenever the user changes the state of the CASS checkbox
        /// option
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CASSFlagCheckBox_CheckedChanged(object sender, EventArgs e)
        { 
            //enable w/disable the mailer data button
            this.btnMailerData.Enabled = this.CASSFlagCheckBox.Checked;

            //Setting DPV, LACS, and Suite Link when CASS is checked.
            //Any change that will be made for future release should also be taken care of here.
            if (this.CASSFlagCheckBox.Checked)
            {
                // Each assignment raises that box's own handler. Those handlers call
                // CASSControlChanged, which acts only on an unchecked box, so this does not loop
                // back and clear CASS.
                this.DeliveryPointValidationCheckBox.Checked = true;
                this.LACSLinkCheckBox.Checked = true;
                this.SuiteLinkCheckBox.Checked = true;
            }
            //if this is not checked, vmdatablock should not be allowed to be checked no matter what.
            else
            {
                // Only unchecking CASS clears VeriMove. Checking CASS leaves VeriMove as it was.
                this.VeriMoveDataBlockCheckBox.Checked = false;
            }

            //fire our events so the dirty flag can be set on the control.
            this.ControlChanged(sender, e);
        }

        /// <summary>
        /// handles the user performed suite link check change event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SuiteLinkCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            //enable (disable) the option drop down to return secondary correction
            this.ReturnSuiteLinkSecondaryComboBox.Enabled = this.SuiteLinkCheckBox.Checked;

            // Runs before ControlChanged, so CASS and VeriMove are already cleared by the time the
            // change is reported.
            this.CASSControlChanged(sender, e);
            this.ControlChanged(sender, e);
        }
        
        /// <summary>
        /// called when the user checks or unchecks a CASS check box 
        /// value - this is used to override the CASS state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CASSControlChanged(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException unless sender is a Controls.CheckBox, so only
            // wire this to those check boxes.
            Controls.CheckBox control = (Controls.CheckBox)sender;
            //based on the control that fired this event we need
            //to disable the CASS Flag checkbox
            //and the Veri*Move data validation
            if (!control.Checked)
            {
                // Setting CASSFlagCheckBox to false raises CASSFlagCheckBox_CheckedChanged, which
                // also disables the mailer data button. Checking a box never sets CASS back on.
                this.CASSFlagCheckBox.Checked = false;
                this.VeriMoveDataBlockCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// this is called when the user clicks the additional address scan
        /// option button it opens up the address scan dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddrScanOptions_Click(object sender, EventArgs e)
        {
            //create the address scan dialog if is has not already been initialized
            if (this.addrScanDialog == null)
            {
                // Created on first use only. Until then SaveAddrScanOptions writes nothing.
                this.addrScanDialog = new AddrScanOptions();
            }

            // display the dialog

            // get the IDialog server reference
            this.addrDialogInstance = this._context.GetInterface<IDialog>();

            // create an editor dialog with 2 buttons
            ICommonEditorDialog dialog = this.addrDialogInstance.CreateEditorDialog(this.addrScanDialog,
                GlobalAddressValidationControl.AddrScanOptionsTitle,
               EditorButtons.OK | EditorButtons.Cancel, EditorButton.OK, EditorButton.Cancel);
            //set the locale
            this.addrScanDialog.ResourceManager = this.locRM;

            //load the current options
            this.addrScanDialog.Values = this.addrScanValues;

            //initialize the control values
            this.addrScanDialog.LoadData();

            //show the dialog to the user
            if (dialog.ShowDialog() == EditorResult.OK)
            {
                //determine if any changes have been made
                if (this.addrScanDialog.IsDirty)
                {
                    //save the values that have been changed
                    this.addrScanDialog.SaveChanges();
                    //flag that changes have been made
                    this.IsDirty = true;
                }
            }
        }

        /// <summary>
        /// called when the user changes the international enable option
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnableIntlCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            //enable w/disable the intenational database control based on the check box state
            this.GAVDatabaseControl.Enabled = this.EnableIntlCheckBox.Checked;

            //only process the rest of the code is the control is initialized
            if (this.loading)
            {
                return;
            }

            this.UpdateDefaultCountries();

            this.ControlChanged(sender, e);
        }

        /// <summary>
        /// Called when the user changes the US enable option
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnableUSCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            //enable w/disable the USGAV database control based on the check box state
            this.GAMUSDatabaseControl.Enabled = this.EnableUSCheckBox.Checked;

            //enable w/diaable the CASS options tab
            this.tabControl1.Tabs[1].Enabled = this.EnableUSCheckBox.Checked;

            //skip the rest of the code if the control has not bee unitialized
            if (this.loading)
            {
                return;
            }
            
            this.UpdateDefaultCountries();            

            this.ControlChanged(sender, e);
        }

        /// <summary>
        /// sets the state of the non process options controls
        /// </summary>
        public void setDisabledFields()
        {
            // Sets every dependent enabled state from the current values at once. It covers the
            // case where handlers returned early while loading, or where values were set without
            // raising events.
            this.GAMUSDatabaseControl.Enabled = this.EnableUSCheckBox.Checked;
            //enable w/diaable the CASS options tab
            this.tabControl1.Tabs[1].Enabled = this.EnableUSCheckBox.Checked;
            //enable w/disable the intenational database control based on the check box state
            this.GAVDatabaseControl.Enabled = this.EnableIntlCheckBox.Checked;
            //start with delivery point validation
            this.SetDPVEnabled(this.DeliveryPointValidation);
            //next enable the suite link drop down
            this.ReturnSuiteLinkSecondaryComboBox.Enabled = this.SuiteLinkCheckBox.Checked;
            //finally the mailer data button (CASS Certification options)
            this.btnMailerData.Enabled = this.CASS_Flag;
        }

        /// <summary>
        /// enables the tabs after they have been read from
        /// the plugin's properties
        /// </summary>
        public void enableTabs()
        {
            // Tabs[1] is enabled here whatever EnableUSCheckBox says, and Tabs[2] is left alone.
            // setDisabledFields sets Tabs[1] back from the check box, so it has to run after this.
            this.tabControl1.Enabled = true;
            this.tabControl1.Tabs[0].Enabled = true;
            this.tabControl1.Tabs[1].Enabled = true;
        }

        /// <summary>
        /// called when the user changes the serp flag setting this will also
        /// set fields to what they need to be as they pertain to serp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serpFlagCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            //flag that the code is updatingthe control
            this.serpChecked = true;
            this.canMailerDataControl1.Enabled = this.serpFlagCheckBox.Checked;
            this.tabControl1.Tabs[2].Enabled = this.serpFlagCheckBox.Checked;
            if (this.serpFlagCheckBox.Checked)
            {
                this.postalFallbackCheckBox.Checked = false;
                this.cityFallbackCheckBox.Checked = false;
                this.MaximumResultsReturn = "1";
                // Assigning Custom raises matchModeComboBox_ValueChanged, which recomputes the
                // maximum-results editor, reruns SetControlVisiblity and raises ControlChanged and
                // OnContentChanged on top of the ControlChanged call below.
                this.matchModeComboBox.Value = GlobalAddressValidationControl.Match_Mode.Custom;
                this.addressNumberCheckBox.Checked = true;
                this.parsedAddressCheckBox.Checked = true;
                this.countrySpecificCheckBox.Checked = true;
            }

            this.ControlChanged(sender, e);
            this.serpChecked = false;
        }

        /// <summary>
        /// this is called when it is clear that canda SERP should not be
        /// used.
        /// </summary>
        private void setCandaianSERPOptions()
        {
            // Does nothing while Value is null or while serpFlagCheckBox_CheckedChanged is forcing
            // its settings. It can only turn SerpEnable off, never on.
            if (this.matchModeComboBox.Value != null && !this.serpChecked)
            {
                // One failing condition is enough to turn SERP off. The match mode check compares
                // against the enum value Match_Mode.Custom, not its name.
                if (!this.MatchMode.Equals(GlobalAddressValidationControl.Match_Mode.Custom.ToString())
                    || !this.AddressNumber || !this.CountrySpecificFields
                    || !this.ParsedAddress || this.PostalFallbackOff || this.CityFallbackOff)
                {
                    //disable the serp 
                    this.SerpEnable = false;
                }
            }
        }

        /// <summary>
        /// called when the user changes the batch processing mode option
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonBatch_CheckedChanged(object sender, EventArgs e)
        {
            // Only content changed is raised here. ControlChanged is not, so switching processing
            // mode alone does not go through the dirty-flag path.
            this.OnContentChanged();
        }

        /// <summary>
        /// called when the user changes the interactive processing mode option
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonInteractive_CheckedChanged(object sender, EventArgs e)
        {
            this.OnContentChanged();
        }

        /// <summary>
        /// called when the user checks or uncheck the amas flags
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AmasCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.amasCheckBox.Checked)
            {
                // AMAS forces city fallback on and postal fallback off, and locks postal fallback
                // off. Unchecking AMAS only unlocks it and does not restore the earlier values.
                this.cityFallbackCheckBox.Checked = true;
                this.postalFallbackCheckBox.Checked = false;
                this.postalFallbackCheckBox.Enabled = false;
                this.parsedAddressCheckBox.Checked = true;
                this.countrySpecificCheckBox.Checked = true;
            }
            else
            {
                // The other boxes keep the values AMAS forced on them.
                this.postalFallbackCheckBox.Enabled = true;
            }
            this.ControlChanged(sender, e);
        }

        /// <summary>
        /// dispose of the managed resource on this object
        /// </summary>
        /// <param name="disposing">flag to dispose managed resources</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components, so it is checked before
            // disposing.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
