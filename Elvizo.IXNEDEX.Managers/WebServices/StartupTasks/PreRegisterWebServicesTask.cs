using Elvizo.IXNEDEX.Managers.Startup.Tasks;
using Elvizo.IXNEDEX.SAL;

namespace Elvizo.IXNEDEX.Managers.WebServices.StartupTasks
{
	public class PreRegisterWebServicesTask : AbstractStartupTask
	{
		/// <summary>
		/// The value read is discarded. The read exists only for the facade's construction side
		/// effects.
		/// </summary>
		public override void Execute()
		{
			// Create a service facade object so the web service proxy objects can all get created and initialized
			object accountService = ServiceFacade.Instance.AccountService;
		}
	}
}
