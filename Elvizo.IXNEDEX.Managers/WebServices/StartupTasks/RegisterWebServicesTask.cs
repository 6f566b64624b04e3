using Elvizo.IXNEDEX.Managers.Startup.Tasks;
using Elvizo.IXNEDEX.SAL;
using Spring.Context;

namespace Elvizo.IXNEDEX.Managers.WebServices.StartupTasks
{
	public class RegisterWebServicesTask : AbstractStartupTask, IApplicationContextAware
	{
		private IApplicationContext applicationContext;

		public override void Execute()
		{
			// Create a service facade object so the web service proxy objects can all get created and initialized
			ServiceFacade serviceFacade = ServiceFacade.Instance;
			serviceFacade.AccountService.Initialize(); // we need to do a full initialize on this one because we just updated the url
			// The context is present only when Spring created this task. Without it the folder
			// service object is not configured.
			if (applicationContext != null)
			{
				applicationContext.ConfigureObject(ServiceFacade.Instance.FolderServices, "FolderService");
			}
		}

		#region IApplicationContextAware interface
		/// <summary>
		/// Spring sets this during object initialization, which comes before any call to Execute.
		/// </summary>
		public IApplicationContext ApplicationContext
		{
			get { return applicationContext; }
			set { applicationContext = value; }
		}

		#endregion
	}
}
