/*
 * Answers permission checks by forwarding each call to an IAclManager fixed at construction,
 * either supplied by the caller or created by the parameterless constructor.
 */
using Elvizo.IXNEDEX.SAL.Services.Internal;

namespace Elvizo.IXNEDEX.SAL.Services
{
    public partial class AclService
    {
        private readonly IAclManager _manager;

        // constructor used to allow unit tests to create their own IAclManager
        public AclService(IAclManager mgr)
        {
            _manager = mgr;
        }

        /// <summary>
        /// Builds its own AclManager; the Obsolete attribute turns any direct use of this
        /// constructor into a compiler warning.
        /// </summary>
        [System.Obsolete("This method should never be called directly.  Use ServiceFacade.Instance.AclService instead.")]
        public AclService()
        {
            _manager = new AclManager();
        }

        public bool HasPermission(string id, string type, int permission)
        {
            return _manager.HasPermission(id, type, permission);
        }

        public bool HasDefaultOrOverridePermission(string type, int permission)
        {
            return _manager.HasDefaultOrOverridePermission(type, permission);
        }
    }
}
