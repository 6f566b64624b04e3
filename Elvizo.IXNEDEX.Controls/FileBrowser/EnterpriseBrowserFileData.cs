using System.Collections;

using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Services;

namespace Elvizo.IXNEDEX.Controls.FileBrowser
{
	/// <summary>
	/// File server source restricted to the default file server.
	/// </summary>
	public class EnterpriseBrowserFileData:BrowserFileData
	{
        public EnterpriseBrowserFileData(IFileServerService service) : base(service)
		{
            // Set up the Default File Server
			FileServerConnection defaultcon = FileServerService.GetDefaultFileServerConnection();
            // With no default connection, MachineName keeps the base value.
            if (defaultcon != null)
            {
                // Goes through base because this class's own setter discards assignments.
                base.MachineName = defaultcon.Name;
            }
		}

        public override string MachineName
        {
            get
            {
                return base.MachineName;
            }
            // Assignments are discarded so document properties cannot change the browsed server.
            // Only the constructor sets it.
            set
            {
                //while we use the enterprise studio for testing, we have to block out the property setter so that document
                //properties can set the "browsed" server.
                return;
            }
        }

        /// <summary>
        /// This is overriding base class, because of a problem with setting the Machine Name from the document properties settings dialog,
        /// then calling Get file servers to get the Id for the machine name
        /// Now it can only grab the default server.
        /// so now we will return only the default server.
        /// </summary>
        /// <returns></returns>
        public override IList GetFileServers()
        {
            // Always a single element, which is null when there is no default connection.
            return new ArrayList { FileServerService.GetDefaultFileServerConnection() };
        }

	}
}
