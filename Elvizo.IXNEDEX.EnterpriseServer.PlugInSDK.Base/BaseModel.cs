using System;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.Security;


namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
	/// <summary>
	/// This class is the base implementation of the IPlugInModel interface.
	/// You should derive your model classes from this class.
	/// </summary>
	public abstract class BaseModel : IPlugInModel, ICloneable, IContextProvider, ISecurityModel
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		protected BaseModel()
		{
			Context = null;
		}

		/// <summary>
		/// Called by the EAC to set the plug in context.
		/// </summary>
		/// <param name="context">Plug in context.</param>
		public void Initialize(IPlugInContext context)
		{
			// Context is assigned before OnInitialize so an override can already query host
			// interfaces through it.
			this.Context = context;
			this.OnInitialize();
		}

		/// <summary>
		/// Called by the EAC when the plug in is being unloaded.
		/// </summary>
		public void Terminate()
		{
			// OnTerminate still sees the context. Context is cleared only after the override
			// returns.
			this.OnTerminate();
			this.Context = null;
		}

		/// <summary>
		/// Copies the all of the data fields from this object to a new object.
		/// </summary>
		/// <returns>A copy of the current object with the same data and null context.</returns>
		public abstract object Clone();

		// This is here to help the GFC helper classes know about each other. This should
		// never be used in plug-ins.
		public IPlugInContext Context { get; set; }

		#region Virtual Methods

		/// <summary>
		/// The encapsulated method in which plug ins can perform one-time initialization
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

		/// <summary>
		/// This is fetched lazily from Context on the first permission check and then kept. It
		/// stays null while there is no context, or while the context supplies no ISecurityService.
		/// </summary>
		private ISecurityService SecurityService; // cachable copy once we have a context
		#endregion

		#region Default impelmetation of permissions

		// property that allows each class to initialize its own permissions.
		protected Permission Permission;
		/// <summary>
		/// Determines whether [has permission] [the specified id].
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="type">The type.</param>
		/// <param name="permission">The permission.</param>
		/// <returns></returns>
		public virtual bool HasPermission(string id, string type, int permission)
		{
			// Access is denied by default. With no context, or no security service, the answer is
			// false.
			bool hasPermission = false;

			// The lookup is retried on every call until a service is found, so a context assigned
			// later still takes effect.
			if (SecurityService == null && Context != null)
				SecurityService = Context.GetInterface<ISecurityService>();

			if (SecurityService != null)
				hasPermission = SecurityService.HasPermission(id, type, permission);

			return hasPermission;
		}

		/// <summary>
		/// This uses the same lazy lookup and the same deny-by-default as HasPermission, but it
		/// checks a type and a mask with no entity id.
		/// </summary>
		public bool HasDefaultOrOverridePermission(string type, int permission)
		{
			bool hasPermission = false;

			if (SecurityService == null && Context != null)
				SecurityService = Context.GetInterface<ISecurityService>();

			if (SecurityService != null)
				hasPermission = SecurityService.HasDefaultOrOverridePermission(type, permission);

			return hasPermission;
		}

		// used by views to determine if the user is allowed to save changes and update settings. (limits fields from being edited)
		public virtual bool HasPermission()
		{
			// default doesn't have permission set so permission is passed.
			if (Permission == null)
				return true;

			// The permission's Name is used as the type, checked against the mask it reports.
			// Without a security service the result is false.
			if (Permission != null && HasDefaultOrOverridePermission(Permission.Name, Permission.GetPermissionMask()))
				return true;

			return false;
		}

		// used by views to determine if the user is allowed to modify the contents. (Force Read-Only for settings which have higher permission level)
		public bool HasReadPermission(string entityId)
		{
			// A model with no Permission allows every kind of access. The write, create and delete
			// checks below follow the same rule.
			if (Permission == null)
				return true;

			// A null or empty entity id falls back to the permission name, which is how the
			// parameterless overloads check the type itself.
			if (string.IsNullOrEmpty(entityId))
				entityId = Permission.Name;

			return HasPermission(entityId, Permission.Name, (int)PermissionEnum.Read);
		}	

		// uses current name as entity id		
		public bool HasReadPermission()
		{
			return this.HasReadPermission(string.Empty);
		}

		// used by views to determine if the user is allowed to modify objects   
		public virtual bool HasWritePermission(string entityId)
		{
			if (Permission == null)
				return true;
			
			if (string.IsNullOrEmpty(entityId))
				entityId = Permission.Name;

			return HasPermission(entityId, Permission.Name, (int)PermissionEnum.Write);			
		}

		// used by views to determine if the user is allowed to modify objects
		public virtual bool HasWritePermission()
		{
			return this.HasWritePermission(string.Empty);
		}

		public virtual bool HasCreatePermission(string entityId)
		{
			if (Permission == null)
				return true;

			if (string.IsNullOrEmpty(entityId))
				entityId = Permission.Name;
			
			return HasPermission(entityId, Permission.Name, (int)PermissionEnum.Create);		
		}

		// used by views to determine if the user is allowed to create new objects
		public virtual bool HasCreatePermission()
		{
			return this.HasCreatePermission(string.Empty);
		}

		public virtual bool HasDeletePermission(string entityId)
		{	
			if (Permission == null)
				return true;
		
			if (string.IsNullOrEmpty(entityId))
				entityId = Permission.Name;

			return HasPermission(entityId, Permission.Name, (int)PermissionEnum.Delete);			
		}

		// used by views to determine if the user is allowed to delete objects
		public virtual bool HasDeletePermission()
		{
			return this.HasDeletePermission(string.Empty);
		}

		#endregion 

		#region Handling errors

		/// <summary>
		/// Raised through OnPainterNeedChanged, carrying the warning and error flags.
		/// </summary>
		public delegate void ChangePainterHandler(bool isWarning, bool isError);
		public event ChangePainterHandler ChangePainterEventHander;

		/// <summary>
		/// Function to allow caller change painter with warning, error, icon.
		/// </summary>
		/// <param name="isWarning"></param>
		/// <param name="isError"></param>
		public void OnPainterNeedChanged(bool isWarning, bool isError)
		{
			// The null check avoids a NullReferenceException when nothing is subscribed. In that
			// case the call does nothing.
			if (this.ChangePainterEventHander != null)
				this.ChangePainterEventHander(isWarning, isError);
		}
		#endregion
	}
}
