/*
 * Passes the root-directory listing and the MountsEnabled setting straight through to a
 * LocalSystemManager owned by each instance, so setting MountsEnabled changes that manager's
 * state.
 */
using System.Collections.Generic;
using Spring.Caching;
using Spring.Context.Support;
using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.SAL.Services.Internal;

namespace Elvizo.IXNEDEX.SAL.Services {
    public class LocalSystemService : ILocalSystemService {

        private readonly LocalSystemManager manager = new LocalSystemManager();

        public IList<RootDirectory> GetRootDirectories() {
            return manager.GetRootDirectories();
        }

        public bool MountsEnabled {
            get { return manager.MountsEnabled; }
            set { manager.MountsEnabled = value; }
        }
    }
}
