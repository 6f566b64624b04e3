/*
 * Moves four mailer text fields between the control's text boxes and a shared NameValueCollection
 * under fixed keys. A caller assigns Values first, then calls LoadData to fill the boxes or
 * SaveChanges to write their text back. ControlChanged raises the IsDirty flag, and only the
 * caller clears it.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Controls;

namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation
{
    [ToolboxItem(true)]
    public partial class CanMailerDataControl : Elvizo.IXNEDEX.Controls.UserControl
    {
        #region Local Variables
        private System.Resources.ResourceManager locRM;
        private bool      dirty;
        private NameValueCollection propertySet;

        /// <summary>
        /// These keys are used by both SaveChanges and LoadData, so renaming one changes what is
        /// stored and what is read back.
        /// </summary>
        internal const String CAN_MAILER_NAME = "CANMailerName";
        internal const String CAN_MAILER_ADDRESS = "CANMailerAddress";
        internal const String CAN_MAILER_CITY_LINE = "CANMailerCityLine";
        internal const String CAN_MAILER_NUMBER = "CANMailerNumber";

        #endregion  

        public CanMailerDataControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each mailer property reads and writes the Text of its text box, so there is no copy to
        /// keep in step.
        /// </summary>
        public string MailerName
        {
            get { return serpMailerNameTextBox.Text; }
            set { serpMailerNameTextBox.Text = value; }
        }

        public string MailerAddress
        {
            get { return serpMailerAddressTextBox.Text; }
            set { serpMailerAddressTextBox.Text = value; }
        }

        public string MailerCityLine
        {
            get { return serpMailerCityTextBox.Text; }
            set { serpMailerCityTextBox.Text = value; }
        }

        public string MailerCPCNumber
        {
            get { return serpMailerCPCNumberTextBox.Text; }
            set { serpMailerCPCNumberTextBox.Text = value; }
        }

        #region Properties

        /// <summary>
        /// The collection is held by reference, so SaveChanges writes into the caller's own
        /// instance; it must be non-null before LoadData or SaveChanges runs.
        /// </summary>
        internal NameValueCollection Values
        {
            get { return propertySet; }
            set { propertySet = value; }
        }

        internal bool IsDirty
        {
            get 
            { 
                return dirty; 
            }
            set 
            {
                dirty = value;
            }
            
        }



        internal System.Resources.ResourceManager ResourceManager
        {
            set
            {
                locRM = value;
            }
        }

        #endregion

        #region Save and Load Changes

        /// <summary>
        /// The NameValueCollection indexer replaces any existing values under a key or adds the
        /// key, so all four keys hold only the current text afterwards; IsDirty is left unchanged.
        /// </summary>
        internal void SaveChanges()
        {
            string value = MailerName;
            propertySet[CAN_MAILER_NAME] = value;
            value = MailerAddress;
            propertySet[CAN_MAILER_ADDRESS] = value;
            value = MailerCityLine;
            propertySet[CAN_MAILER_CITY_LINE] = value;
            value = MailerCPCNumber;
            propertySet[CAN_MAILER_NUMBER] = value;
        }

        /// <summary>
        /// Keys that match no constant are skipped, and a box whose key is absent keeps its current
        /// text; a key with several values yields them joined by commas.
        /// </summary>
        internal void LoadData()
        {
            foreach (string key in propertySet.Keys)
            {
                // The switch compares strings exactly, so a key loads only when spelled and cased
                // like the constant.
                switch (key)
                {
                    case (CAN_MAILER_NAME):
                        {
                            MailerName = propertySet[key].ToString();
                            break;
                        }
                    case (CAN_MAILER_ADDRESS):
                        {
                            MailerAddress = propertySet[key].ToString();
                            break;
                        }
                    case (CAN_MAILER_CITY_LINE):
                        {
                            MailerCityLine = propertySet[key].ToString();
                            break;
                        }
                    case (CAN_MAILER_NUMBER):
                        {
                            MailerCPCNumber = propertySet[key].ToString();
                            break;
                        }

                }

            }
        }
        #endregion

        #region Dirty Code

     
        /// <summary>
        /// Sets the flag on any change event; nothing here resets it to false.
        /// </summary>
        private void ControlChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }

        #endregion
    }
}
