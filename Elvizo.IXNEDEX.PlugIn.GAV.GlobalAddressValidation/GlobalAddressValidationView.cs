/*
 * Hosts GlobalAddressValidationControl as the stage's option editor and moves data between it and
 * GlobalAddressValidationModel. On load it hands the control the model and its Options, subscribes
 * to the control's ContentChanged, and calls LoadData. On store it calls SaveData and writes the
 * control's Values back to model.Options. Read-only state enables or disables the control, and
 * validation is handed to the control.
 */
using System.Windows.Forms;
using Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation.Properties;
using Elvizo.IXNEDEX.ClientInterfaces;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;

namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation
{
	internal class GlobalAddressValidationView : BaseOptionView, IValidate
    {
		#region Overrides
		private GlobalAddressValidationControl control = new GlobalAddressValidationControl();
        private GlobalAddressValidationModel model = null;
        public override Control Control
		{
			get
			{
				return control;
			}
		}

		public override string HelpTopic
		{
			get
			{
				return "2810";
			}
		}

		/// <summary>
		/// Disables the control when read-only, refreshes its disabled fields, and calls enableTabs
		/// in read-only mode.
		/// </summary>
		protected override void OnReadOnlyChanged(object sender, System.EventArgs e)
		{
			IViewState viewState = sender as IViewState;
			if(viewState != null)
			{
				this.control.Enabled = !viewState.IsReadOnly;
			}
			control.setDisabledFields();
            if (viewState.IsReadOnly)
            {
                control.enableTabs();
            }
		}

		protected override void OnActiveChanged(object sender, System.EventArgs e)
		{
		}


        /// <summary>
        /// Passes control edits on as content changes of this view.
        /// </summary>
        private void OnControlChanged(object sender, System.EventArgs e)
		{
            this.OnContentChanged(sender, e);
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			IViewState viewState = this.Context.GetInterface<IViewState>();
			// The control is initialized before its Enabled state is set from the view state.
			control.Initialize(this.Context);
			if(viewState != null)
			{
				this.control.Enabled = !viewState.IsReadOnly;
			}
		}

		/// <summary>
		/// model keeps its previous value if the cast fails; Values is assigned before LoadData
		/// runs.
		/// </summary>
		protected override void OnLoadFromModel()
		{
			GlobalAddressValidationModel castModel = this.Model as GlobalAddressValidationModel;
			if(castModel != null)
			{
                model = this.Model as GlobalAddressValidationModel;
			}
			
			this.control.Model = this.model;
			if(this.control.Model != null)
			{
				this.control.ContentChanged += new System.EventHandler(this.OnControlChanged);
                control.Values = model.Options;
                
            }
			control.LoadData();

		}

		/// <summary>
		/// SaveData runs first so the control's latest edits are in Values before they replace
		/// model.Options; this uses the model set in OnLoadFromModel.
		/// </summary>
		protected override void OnStoreToModel()
		{
			this.control.SaveData();
            model.Options = control.Values;
		}

		#region IValidate Members

		/// <summary>
		/// Calls the control's Validate with false and returns its result as is.
		/// </summary>
		public IValidationResult Validate()
		{
			return control.Validate(false);
		}

		#endregion
		#endregion Overrides
	}
}
