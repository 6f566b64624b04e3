/*
 * Resolves the program's working directories under the system temp folder and hands them out
 * through static properties backed by one private instance. The constructor builds the
 * g1Assemblies folder path, then the clients and reports paths beneath it, and creates the reports
 * folder on disk. DescriptorFiles searches the clients tree for the descriptor file name, and
 * DeleteDescriptorFiles removes each match. The finalizer empties the reports folder.
 */
using System;
using System.IO;
using log4net;
using Elvizo.IXNEDEX.Core.IO;


namespace Elvizo.IXNEDEX.Core
{
	public class ApplicationPaths
	{
		const string APP_DESCRIPTOR_FILE = "app-bootstrap.xml";
		const string CLIENT_MANIFEST_FILE = "clients-manifest.xml";
		
		static readonly ILog log = LogManager.GetLogger( typeof( ApplicationPaths ) );
		
		/// <summary>
		/// Built when the type is first used, so the reports folder is created then; every static
		/// property reads or writes this one object's fields.
		/// </summary>
		static readonly ApplicationPaths instance = new ApplicationPaths();
		IDirectoryInfo g1Assemblies;
		IDirectoryInfo clients;
		IDirectoryInfo reports;

		private ApplicationPaths()
		{
			g1Assemblies = new IO.DirectoryInfo( System.IO.Path.Combine( System.IO.Path.GetTempPath(), "g1Assemblies" ) );
			clients = new IO.DirectoryInfo( Path.Combine( g1Assemblies.FullName, "clients" ) );
			reports = new IO.DirectoryInfo( Path.Combine( g1Assemblies.FullName, "reports" ) );

			// Directory.CreateDirectory also creates a missing g1Assemblies parent, but the
			// clients folder is not created here.
			if ( !reports.Exists )
				Directory.CreateDirectory( reports.FullName );
		}

		~ApplicationPaths()
		{
			try
			{
				// Only files directly inside reports are deleted, not subfolders; Array.ForEach
				// stops at the first failing delete, and the rest stay on disk.
				Array.ForEach( Directory.GetFiles( reports.FullName ), File.Delete );
			}
			catch ( Exception e )
			{
				log.Warn( "Could not delete temporary reports directory" , e );
			}
		}

		public static string DescriptorFileName
		{
			get
			{
				return APP_DESCRIPTOR_FILE;
			}
		}

		public static string ManifestFileName
		{
			get
			{
				return CLIENT_MANIFEST_FILE;
			}
		}

		public static IDirectoryInfo G1Assemblies
		{
			get
			{
				return instance.g1Assemblies;
			}
			// The internal setters let code in this assembly swap in another IDirectoryInfo; the
			// constructor's folder creation is not repeated for a swapped value.
			internal set
			{
				instance.g1Assemblies = value;
			}
		}

		public static IDirectoryInfo Clients
		{
			get
			{
				return instance.clients;
			}
			internal set
			{
				instance.clients = value;
			}
		}

		public static IDirectoryInfo Reports
		{
			get
			{
				return instance.reports;
			}
			internal set
			{
				instance.reports = value;
			}
		}

		public static IFileInfo[] DescriptorFiles
		{
			get
			{
				// Refresh comes first so Exists reflects the disk now rather than state cached by
				// an earlier check.
				Clients.Refresh();

				if ( !Clients.Exists )
					return new IO.FileInfo[0];

				return Clients.GetFiles( DescriptorFileName, SearchOption.AllDirectories );
			}
		}

		public static void DeleteDescriptorFiles()
		{
			foreach ( var file in DescriptorFiles )
			{
				log.DebugFormat( "Deleting {0}" , file.FullName );
				file.Delete();
			}
		}
	}
}
