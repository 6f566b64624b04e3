using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.Security;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
	/// <summary>
	/// This class is the base implementation of the IPlugInOptionView interface.
	/// You should derive your view classes from this class.
	/// </summary>
	public abstract class BaseOptionView : BaseView, IPlugInOptionView
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		protected BaseOptionView()
		{
		}

		#region IPlugInOptionView Members

		/// <summary>
		/// A string that specifies the TAB page to be displayed
		/// in the Document Options dialog box.
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// Implementation of HasPermission used by the views to determine if they are enabled or disabled.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="type"></param>
		/// <param name="permission"></param>
		/// <returns></returns>
		public virtual bool HasPermission(string id, string type, int permission)
		{
			// Access is denied by default, as in BaseModel. Without a context or an
			// ISecurityService the result is false, and a service that is found is cached.
			bool hasPermission = false;

			if (SecurityService == null && Context != null)
				SecurityService = Context.GetInterface<ISecurityService>();

			if (SecurityService != null)
				hasPermission = SecurityService.HasPermission(id, type, permission);

			return hasPermission;
		}

		/// <summary>
		/// Called by CAC to determine if the view control should be
		/// set to enabled or disabled.
		/// </summary>
		/// <returns></returns>
		public virtual bool HasWritePermission()
		{
			// This is always true here. An override that returns false disables the control and
			// stops ContentChanged from being raised.
			return true;
		}

		public bool IsControlEnabled()
		{
			// The context must supply IViewState. The control is enabled only when writing is
			// allowed and the view state is not read-only.
			return ((HasWritePermission() && !Context.GetInterface<IViewState>().IsReadOnly));
		}

		#endregion

		#region Virtual Methods

		/// <summary>
		/// The encapsulated method in which plug ins can perform one-time initialization
		/// functions.
		/// Don't throw an exception from this method, it should return control to the
		/// caller (host).
		/// </summary>
		protected override void OnInitialize()
		{
			// Both values are checked because IsControlEnabled dereferences Context, and Control
			// may not exist yet.
			if (Context != null && Control != null)
			{
				Control.Enabled = this.IsControlEnabled();
			}
		}

		#region Base Override

		/// <summary>
		/// Called when the user changes the content of the control.
		/// </summary>
		/// <param name="source"></param>
		/// <param name="args"></param>
		protected override void OnContentChanged(object source, System.EventArgs args)
		{
			// Edits made without write permission do not raise ContentChanged, so the host is
			// never told of them.
			if (HasWritePermission())
				base.OnContentChanged(source, args);
		}

		#endregion
		#endregion

		#region Member Variables

		private ISecurityService SecurityService;
		#endregion
	}
}
