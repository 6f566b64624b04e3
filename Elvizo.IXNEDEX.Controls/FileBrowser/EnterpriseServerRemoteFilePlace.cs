using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Reflection;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Services;


namespace Elvizo.IXNEDEX.Controls.FileBrowser
{
	/// <summary>
	/// A <see cref="RemoteFilePlace"/> that browses the files of the
	/// enterprise server through <see cref="EnterpriseBrowserFileData"/>.
	/// </summary>
	public class EnterpriseServerRemoteFilePlace : RemoteFilePlace
	{
		#region private constatns
		/// <summary>
		/// The icon is read from the manifest resources of this assembly, so the resource name has
		/// to match the embedded file exactly or the stream comes back null.
		/// </summary>
		private const string ICON = "Elvizo.IXNEDEX.Controls.Images.server_48.png";
		private const string REMOTE_PLACE_DATASOURCE = "ES_REMOTE_PLACE_DATASOURCE";
		private const string REMOTE_PLACE_PATH = "ES_REMOTE_PLACE_PATH";
		#endregion 

		#region private variables
		private string _PlaceTitle;
		#endregion 
		#region Constructors
		/// <summary>
		/// Both constructors replace the base browser with an EnterpriseBrowserFileData bound to
		/// the same file server service.
		/// </summary>
		public EnterpriseServerRemoteFilePlace(IFileServerService fileServerService)
			: base(fileServerService)
		{
			this.Icon = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(ICON));
			
			this.remoteFileBrowser = new EnterpriseBrowserFileData(fileServerService);
		}

		public EnterpriseServerRemoteFilePlace(IFileServerService fileServerService, Dictionary<string, string> filters, string defaultFilter)
			: base(fileServerService, filters, defaultFilter)
		{
			this.Icon = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(ICON));
			
			this.remoteFileBrowser = new EnterpriseBrowserFileData(fileServerService);
		}
		#endregion 
		#region RemoteFilePlace Overriden members

		public override string PlaceTitle
		{
			// The getter ignores the stored title and always returns the server's machine name, so
			// a value set here is never read back.
			get
			{
				//The title is the machine name of the server
				return remoteFileBrowser.MachineName;
			}
			set { this._PlaceTitle = value; }
		}

        public override ServerItem CurrentServerItem
        {
            get
            {
                return new ServerItem();
            }
        }

		/// <summary>
		/// The setter does nothing, so the machine name stays that of the enterprise server.
		/// </summary>
		public override String CurrentMachineName
		{
			get
			{
				return remoteFileBrowser.MachineName;
			}
			set {}
		}

		public override StringCollection GetMachineNames()
		{
			//Only the enterprise server machine is offered
			return new StringCollection{remoteFileBrowser.GetESMachineName()};
		}

		#endregion //RemoteFilePlace Overriden

		/// <summary>
		/// Reads current's values from an application
		/// wide configuration file inside your plug-in.
		/// <see cref="SaveSettings()">Save Settings</see>
		/// </summary>
		public override void LoadSettings()
		{
			try
			{
				// Missing keys load as empty strings; any failure while loading is swallowed and
				// leaves the location as it was.
				CurrentLocationDescriptor.Drive = 
					Settings.LoadSetting(REMOTE_PLACE_DATASOURCE, string.Empty);

				CurrentLocationDescriptor.Path = 
					(Settings.LoadSetting(REMOTE_PLACE_PATH, string.Empty));
			}
			catch { }
		}

		/// <summary>
		/// Writes the state values into an application
		/// wide configuration file inside your plug-in. 
		/// <see cref="LoadSettings()">Load</see>
		/// </summary>
		public override void SaveSettings()
		{
			try
			{
				// Drive and path are saved under the same keys LoadSettings reads, so both have to
				// change together.
				Settings.SaveSetting(REMOTE_PLACE_DATASOURCE, this.CurrentLocationDescriptor.Drive);
				Settings.SaveSetting(REMOTE_PLACE_PATH, this.CurrentLocationDescriptor.Path);
				//save the settings
				Settings.Save();
			}
			catch { }
		}

        public override IList GetFileServers()
        {
            return remoteFileBrowser.GetFileServers();
        }
	}
}
