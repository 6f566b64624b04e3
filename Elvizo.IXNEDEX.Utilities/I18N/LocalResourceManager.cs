/*
 * Looks up strings for the current UI culture in one named resource set of an assembly that is
 * loaded by its name. GetString returns an empty string for a null or empty name, or when the
 * lookup throws, and logs the exception. A key that is absent returns the ResourceManager's null.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Globalization;

using log4net;

using Elvizo.IXNEDEX.Utilities.Properties;

namespace Elvizo.IXNEDEX.Utilities.I18N
{
	public class LocalResourceManager : ILocalResourceManager
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(LocalResourceManager));

		private ResourceManager locResourceManager;
 
		public LocalResourceManager( string fullyQualifiedResourceName, string assemblyName )
		{
			// Assembly.Load runs here, so an assembly that can't be found fails construction, not
			// the later lookups.
			locResourceManager = 
				new ResourceManager( fullyQualifiedResourceName, Assembly.Load(assemblyName) );
 
			log.Debug(Resources.ConstructedMsg);
		}

		public string GetString( string name )
		{
			string s = string.Empty;
			if( locResourceManager != null && !String.IsNullOrEmpty(name) )
			{
				try
				{
					s = locResourceManager.GetString( name, CultureInfo.CurrentUICulture );
				}
				catch( Exception ex )
				{
					Console.Out.WriteLine("ex = {0}", ex);
					log.Error( Resources.StringNotFoundErrorMsg + " " + name, ex );
				}
			}
			return s;
		}
	}
}
