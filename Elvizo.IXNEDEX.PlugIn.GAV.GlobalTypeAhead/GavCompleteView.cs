using System;
using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalTypeAhead
{
    /// <summary>
    /// The view class for the Global Validate Address stage.
    /// Responsible for preparing the control and handling events from it.
    /// This view class implements the <see cref="IValidate"/> interface
    /// to provide validation for the user interface of the Global Validate Address stage. 
    /// </summary>
    public class GavCompleteView : BaseOptionView, IValidate
    {
        #region Fields

        private GavCompleteControl myControl = new GavCompleteControl();
        private GavCompleteModel model;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets the control displayed by the view.
        /// </summary>
        /// <value>The control.</value>
        public override Control Control
        {
            get { return myControl; }
        }

        public override string HelpTopic { get { return "2820"; } }
        #endregion Properties

        #region Private Methods

        /// <summary>
        /// Called when the content of the control changes.
        /// </summary>
        private void OnControlChanged(Object sender, EventArgs e)
        {
            OnContentChanged(sender, e);
        }

        #endregion Private Methods

        #region Protected Methods

        /// <summary>
        /// Called on view initialization.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Check the view state interface to see if we need to set the control to
            // readonly mode.
            IViewState state = this.Context.GetInterface<IViewState>();

            // Initialize the shared Address Validation control.
            myControl.Initialize(this.Context);

            // Without a view state interface the control keeps its default Enabled value.
            if (state != null)
            {
                myControl.Enabled = !(state.IsReadOnly);
            }
        }

        /// <summary>
        /// Called when [load from model].
        /// </summary>
        protected override void OnLoadFromModel()
        {
            // If Model is not a GavCompleteModel, the field keeps its earlier value, which can be
            // null on the first load.
            if (Model is GavCompleteModel)
            {
                model = Model as GavCompleteModel;
            }

            myControl.Model = model;

            // Subscribe to the control changed event to know when the control has been modified.
            if (myControl.Model != null)
            {
                // The handler is added on every load without being removed first, so repeated
                // loads raise OnContentChanged more than once per change.
                myControl.ContentChanged += OnControlChanged;
                // Values are handed over before LoadData so the control fills its fields from the
                // current options.
                myControl.Values = model.Options;
            }
            // LoadData runs even when no model was set.
            myControl.LoadData();
        }

        /// <summary>
        /// Called when [store to model].
        /// </summary>
        protected override void OnStoreToModel()
        {
            // SaveData has to run first so the control's Values hold the latest edits before they
            // are copied into the model.
            myControl.SaveData();

            // Push the options into the model.
            model.Options = myControl.Values;
        }

        /// <summary>
        /// Called when [read only changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void OnReadOnlyChanged(Object sender, EventArgs e)
        {
            // Unlike OnInitialize, there is no null check here, so this handler assumes a view
            // state interface is present.
            var state = Context.GetInterface<IViewState>();

            myControl.Enabled = !(state.IsReadOnly);
        }

        /// <summary>
        /// Called when [active changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected override void OnActiveChanged(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called when [terminate].
        /// </summary>
        protected override void OnTerminate()
        {
            // After termination, Validate and the other methods that use myControl throw
            // NullReferenceException.
            myControl = null;
        }

        #endregion Protected Methods

        #region Public Methods

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <returns>
        /// Returns an instance of an <see cref="IValidationResult"/> object which contains a list of 
        /// errors and warnings.
        /// </returns>
        public IValidationResult Validate()
        {
            // The false argument is passed to the control's validation unchanged; its meaning is
            // set by the control.
            return myControl.Validate(false);
        }

        #endregion Public Methods
    }
}
