using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.SAL.AuthorizedServices;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
    /// <summary>
    /// Reads view archives and converts them to the client object model.
    /// </summary>
    class ConsoleAdminManager
    {
        private ConsoleAdminService service;

        /// <summary>
        /// Creates a new instance of the <see cref="ConsoleAdminManager"/> class.
        /// </summary>
        public ConsoleAdminManager()
        {
            service = new ConsoleAdminService();
        }

        /// <summary>
        /// Gets all view archives on the server
        /// </summary>
        /// <returns>list of view archives</returns>
        public ViewArchive[] getViewArchives()
        {
            var admArchive = service.getViewArchives();
            // The "as" cast yields null if the conversion does not produce a ViewArchive array.
            return ServiceFacade.Instance.ConvertArrayToOM(admArchive, typeof(ViewArchive)) as ViewArchive[];
        }
    }
}
