using System;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    /// <summary>
    /// Specifies whether the click event of the button in the CommonEditorDialog can be cancelled
    /// </summary>
    public delegate void CommonEditorEventHandler(Object sender, CommonEditorEventArg e);

    /// <summary>
    /// Gets or sets a <c>Boolean</c> value indicating whether the event should be canceld.
    /// </summary>
    public class CommonEditorEventArg : EventArgs
    {
        /// <summary>
        /// Starts as false and is set by the constructor.
        /// </summary>
        private bool cancel;
        private EditorResult buttonClicked;

        /// <summary>
        /// Gets or sets a <c>Boolean</c> value indicating whether the event should be canceled.
        /// </summary>
        /// <value>
        /// True if the event should be canceled, else false
        /// </value>
        public bool Cancel
        {
            get { return this.cancel; }
            set { this.cancel = value; }
        }

        /// <summary>
        /// Gets or sets value indicating which button was clicked.
        /// </summary>
        /// <value>
        /// A <c>EditorResult</c> value identifying which button is clicked by the user
        /// </value>        
        public EditorResult ButtonClicked
        {
            get { return this.buttonClicked; }
            set { this.buttonClicked = value; }
        }

        /// <summary>
        /// Constructs an instance of CommonEditorDialogArg
        /// <param name="Cancel">Specifies whether the click button click event should be canceled.</param>
        /// <param name="ButtonClicked">Specifies which button was clicked</param>
        /// </summary>
        public CommonEditorEventArg(bool Cancel, EditorResult ButtonClicked)
        {
            this.cancel = Cancel;
            this.buttonClicked = ButtonClicked;
        }
    }
}
