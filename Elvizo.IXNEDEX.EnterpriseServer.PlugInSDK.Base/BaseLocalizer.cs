using System.Drawing;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
	/// <summary>
	/// This class is the base implementation of the IPlugInLocalizer interface.
	/// You should derive your localizer classes from this class.
	/// </summary>
	public abstract class BaseLocalizer : IPlugInLocalizer
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		protected BaseLocalizer()
		{}

		/// <summary>
		/// Called by the EAC to set the plug in context.
		/// </summary>
		/// <param name="model">Plug in model.</param>
		/// <param name="context">Plug in context.</param>
		public void Initialize(IPlugInModel model, IPlugInContext context)
		{
			// The fields are assigned before OnInitialize so that an override can already read
			// Model and Context.
			this.plugInModel   = model;
			this.plugInContext = context;
			this.OnInitialize();
		}

		/// <summary>
		/// Called by the host when the plugin is being unloaded from the
		/// EAC.
		/// </summary>
		public void Terminate()
		{
			// OnTerminate runs while Context and Model are still set. Once it returns, both
			// properties read null.
			this.OnTerminate();
			this.plugInContext = null;
			this.plugInModel = null;
		}

		/// <summary>
		/// This is the context interface object provided by the host when the localizer
		/// is created.
		/// </summary>
		public IPlugInContext Context
		{
			get { return plugInContext; }
		}

		/// <summary>
		/// This is the model interface object provided by the host when the localizer
		/// is created.
		/// </summary>
		public IPlugInModel Model
		{
			get { return plugInModel; }
		}
		#region Localization Requirements

		/// <summary>
		/// The text that appears in the EAC tree view for the item.
		/// </summary>
		public abstract string Label { get; }

		/// <summary>
		/// The image that appears in the EAC tree view for the item.
		/// </summary>
		public abstract Image Image { get; }

		/// <summary>
		/// The text that appears in the EAC tool tip for the item.
		/// </summary>
		public abstract string Tooltip { get; }

		/// <summary>
		/// Plugins can be grouped in folders within the EAC tree view. The Folder property is the path to the subfolder where the plugin will reside.
		/// </summary>
		public virtual string Folder
		{
			// The default is an empty string, not null. A derived localizer can set the protected
			// folder field instead of overriding this property.
			get { return folder;}
		}

		/// <summary>
		/// Folder Images are the bitmaps displayed for the folders when they are closed. 
		/// These images must contain both the open and closed folder images. 
		/// The open folder image should come first.
		/// </summary>
		public virtual Image FolderImage
		{
			// By default no folder image is supplied.
			get { return null; }
		}
		#endregion
		#region Virtual Methods

		/// <summary>
		/// The encapsulated method in which plug ins can perform one-time initialisation
		/// functions.
		/// Don't throw an exception from this method, it should return control to the
		/// caller (host).
		/// </summary>
		protected virtual void OnInitialize()
		{
		}

		/// <summary>
		/// The encapsulated method in which plug ins can perform one-time cleanup
		/// functions.
		/// Don't throw an exception from this method, it should return control to the
		/// caller (host).
		/// </summary>
		protected virtual void OnTerminate()
		{
		}
		#endregion

		#region Member Variables

		private IPlugInContext plugInContext;
		private IPlugInModel plugInModel;
		/// <summary>
		/// This is protected so a derived class can set its folder path in its constructor or in
		/// OnInitialize.
		/// </summary>
		protected string folder = string.Empty;
		#endregion
	}
}
