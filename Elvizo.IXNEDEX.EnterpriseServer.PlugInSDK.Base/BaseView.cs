using System;
using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
	/// <summary>
	/// This class is the base implementation of the IPlugInView interface.
	/// You should derive your view classes from this class.
	/// </summary>
	public abstract class BaseView : IPlugInView, IDisposable
	{
		/// <summary>
		/// Called by the host to set the plug in context.
		/// </summary>
		/// <param name="context">Plug in context.</param>
		public void Initialize(IPlugInContext context)
		{
			// The context is stored first so that the event handlers and OnInitialize can read
			// Context. A null context throws on the next line.
			plugInContext = context;

			// Register our event handlers with the context
			IViewState viewState = context.GetInterface<IViewState>();
			// A context without IViewState means the view never receives active or read-only
			// notifications.
			if(viewState != null)
			{
				viewState.ActiveChanged   += new EventHandler(OnActiveChanged);
				viewState.ReadOnlyChanged += new EventHandler(OnReadOnlyChanged);
			}

			// This runs after the handlers are wired, so an override can rely on receiving the
			// state events.
			this.OnInitialize();
		}
		
		/// <summary>
		/// This method is called prior to setting the focus to the view
		/// in order the view switches to the new model for display.
		/// </summary>
		/// <param name="model">The new model to load the view from.</param>
		public void LoadFromModel(IPlugInModel model)
		{
			// The model is replaced before OnLoadFromModel so that the override reads the new one
			// through Model.
			plugInModel = model;
			this.OnLoadFromModel();
		}

		/// <summary>
		/// This method is called when focus is shifted from the view
		/// to another view, it is time to store the data from the view
		/// back into the model object.
		/// </summary>
		public void StoreToModel()
		{
			// The data is written into the model last passed to LoadFromModel.
			this.OnStoreToModel();
		}
		
		/// <summary>
		/// Called by the host when the plugin is being unloaded from the EAC.
		/// </summary>
		public void Terminate()
		{
			// OnTerminate runs before the handlers are removed and the references cleared, so
			// cleanup code can still use Context and Model.
			this.OnTerminate();
			if(this.plugInContext != null)
			{
				IViewState viewState = plugInContext.GetInterface<IViewState>();
				if(viewState != null)
				{
					// Removing new delegate instances works because delegates compare equal when
					// their target and method match.
					viewState.ActiveChanged   -= new EventHandler(OnActiveChanged);
					viewState.ReadOnlyChanged -= new EventHandler(OnReadOnlyChanged);
				}
			}

			// Afterwards Model and Context are null, and Initialize has to run again before the
			// view can be used.
			this.plugInContext = null;
			this.plugInModel = null;
		}

		/// <summary>
		/// Retrieves the model this view draws content from.
		/// Previously set from the model parameter of LoadFromModel.
		/// </summary>
		/// <returns>The model object.</returns>
		public IPlugInModel Model
		{
			get { return plugInModel; }
		}

		/// <summary>
		/// Returns the context of the current object as given by the host
		/// from the Initialize method.
		/// </summary>
		/// <returns>The context object.</returns>
		public IPlugInContext Context
		{
			get { return plugInContext; }
		}


		/// <summary>
		/// This is an optional event that the view can periodically raise to indicate
		/// when changes occurred to the data in the view. The empty list of subscribers will
		/// be ignored by the host application.
		/// </summary>
		public event EventHandler ContentChanged;

		/// <summary>
		/// Called when the user changes the content of the control.
		/// </summary>
		protected virtual void OnContentChanged(object source, System.EventArgs args)
		{
			// The null check avoids a throw when there are no subscribers. Subscribers always
			// receive this view as sender and EventArgs.Empty, whatever source and args were
			// passed in.
			if(this.ContentChanged != null)
			{
				ContentChanged(this, System.EventArgs.Empty);
			}
		}

		#region Virtual Methods
		/// <summary>
		/// The encapsulated method in which plug ins can perform runtime initialization
		/// functions.
		/// Don't throw an exception from this method, it should return control to the
		/// caller (host).
		/// </summary>
		protected virtual void OnInitialize() {}

		/// <summary>
		/// The encapsulated method in which plug ins can perform runtime cleanup
		/// functions.
		/// Don't throw an exception from this method, it should return control to the
		/// caller (host).
		/// </summary>
		protected virtual void OnTerminate() {}
		#endregion

		#region Abstract Methods

		/// <summary>
		/// Called by the host to obtain the visual control to place onto the
		/// Component Configuration dialog.
		/// </summary>
		/// <returns>The control object to embed into the CAC Dialog.</returns>
		public abstract Control Control { get; }

		/// <summary>
		/// Called when a read only property changes to TRUE | FALSE
		/// This tranfers throught to the plugins IPlugInContext::GetInterface<IViewState>().IsReadOnly
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected abstract void OnReadOnlyChanged(object sender, EventArgs e);

		/// <summary>
		/// Called when a this plugin becomes active | in-active
		/// This tranfers throught to the plugins IPlugInContext::GetInterface<IViewState>().IsActive
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected abstract void OnActiveChanged(object sender, EventArgs e);

		/// <summary>
		/// Called by the host (either EAC or CAC) to tell the
		/// plugin to load itself from the object that is being
		/// displayed.
		/// </summary>
		protected abstract void OnLoadFromModel();

		/// <summary>
		/// Called by the host (either EAC or CAC) to tell the
		/// plugin to save itself from the object that is being
		/// displayed.
		/// </summary>
		protected abstract void OnStoreToModel();

		/// <summary>
		/// Implement this property in order for the view to be able to know what help file the host should lookup.
		/// If null is passed the host will not display a help button.
		/// </summary>
		/// <returns>a string containing a valid URL to the help to display for this control.</returns>
		public abstract string HelpTopic {get;}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Called by the host (either EAC or CAC) to tell the
		/// plugin to Dispose itself depenig on the plugin.
		/// </summary>
		public void Dispose()
		{
			// A null control, or one that is already disposed, is skipped. OnDispose runs after
			// the control is gone.
			if (this.Control != null && !this.Control.IsDisposed)
			{
				this.Control.Dispose();
			}
			this.OnDispose();
		}

		protected virtual void OnDispose() { }

		#endregion

		#region Member Variables

		private IPlugInModel plugInModel;
		private IPlugInContext plugInContext;
		#endregion
	}
}
