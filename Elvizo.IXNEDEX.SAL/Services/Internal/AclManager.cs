/*
 * Answers access-control questions through one AclService proxy created in the constructor.
 * Object-specific permission checks are memoised in the in-memory cache, while default-or-override
 * checks reach the service on every call.
 */
using Spring.Caching;

using Elvizo.IXNEDEX.Interfaces.Paths;
using Elvizo.IXNEDEX.SAL.AuthorizedServices;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
	/// <summary>
	/// Summary description for AclManager.
	/// </summary>
	internal class AclManager : IAclManager
	{
		private readonly AclService AccessControlService;

		public AclManager()
		{
			this.AccessControlService= new AclService();
		}


		/// <summary>
		/// Example key: id "7", type "report", permission 2 gives "AclManager.HasPermission id=7
		/// type=report permission=2". Each distinct triple is fetched once and then reused while
		/// the entry remains.
		/// </summary>
		[CacheResult("InMemoryCache", "'AclManager.HasPermission id=' + #id + ' type=' + #type + ' permission=' + #permission")]
		public bool HasPermission(string id, string type, int permission)
		{
			return AccessControlService.hasPermission(id, type, permission);
		}
        public bool HasDefaultOrOverridePermission(string type, int permission)
        {
            return AccessControlService.hasDefaultOrOverridePermission(type, permission);
        }
	}
}
