using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.SAL.Services.Internal;
using System.Collections.Generic;
using System.Linq;

namespace Elvizo.IXNEDEX.SAL.Services
{
    /// <summary>
    /// This service communicates with the File Server that hosts MC Console Admin Services in order to manage ine the console
    /// administration activity history.  Instances of this service are intended to only be instantiated by and used 
    /// by the ServiceFacade in order to provide Just-in-Time connections.  Each time an instance of this class  is instantiated by the 
    /// ServiceFacade it operates off 
    /// of the most recently updated File Service Connection in order to ensure communications remain "live".
    /// </summary>
    public class ConsoleAdminService : IConsoleAdminService
    {


        /// <summary>
        /// This is the delegate that this service will use to communicate with the SAL service.
        /// </summary>
        private readonly ConsoleAdminManager consoleAdminManager = new ConsoleAdminManager();

        /// <summary>
        /// Each call builds a new list, so callers can modify it without affecting the manager's
        /// result.
        /// </summary>
        public List<ViewArchive> GetViewArchives()
        {
            var viewArchives = consoleAdminManager.getViewArchives();
            // This throws if the manager returns null, because ToList does not accept a null
            // source.
            return viewArchives.ToList();
        }
    }
}
