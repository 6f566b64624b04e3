/*
 * Maps each object to a LocalResourceManager chosen by the assembly that defines the object's
 * type. Managers are cached by the assembly's simple name. The resource base name comes from that
 * assembly's ResourceFileNameAttribute. Objects from assemblies without the attribute get null,
 * which ResourceManagerSetter takes as "leave the field alone". The cache is filled only when the
 * attribute is present, so such assemblies are rechecked each call.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using log4net;

using Elvizo.IXNEDEX.Utilities.Properties;

namespace Elvizo.IXNEDEX.Utilities.I18N.Setters
{
	public class ResourceManagerMap : IResourceManagerMap
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(ResourceManagerMap));

		private Dictionary<string, ILocalResourceManager> managerMap;		

		public ResourceManagerMap()
		{
			managerMap = new Dictionary<string, ILocalResourceManager>();
		}
		
		/// <summary>
		/// The cache lookup happens only after GetResourceName, so the attribute reflection and the
		/// optional warning check run on every call, even for cached assemblies.
		/// </summary>
		public ILocalResourceManager GetResourceManager(object o)
		{
			ILocalResourceManager localManager = null;
			
			string assemblyName = GetAssemblyName(o);
			string resourceName = GetResourceName(o);
				
			if( resourceName != null )
			{
				if( managerMap.ContainsKey(assemblyName) )
				{
					localManager = managerMap[assemblyName];
				}
				else
				{	
					localManager = new LocalResourceManager( resourceName, assemblyName );
					// Later objects from the same assembly reuse this manager, so its resource set
					// is loaded once per assembly.
					managerMap[assemblyName] = localManager;
				}
			}
			
			return localManager;
		}

		private string GetResourceName(object o)
		{
			string resourceName = null;

			Assembly assembly = o.GetType().Assembly;
			if( assembly.IsDefined(typeof(ResourceFileNameAttribute), false) == true)
			{
				// The attribute allows only one instance per assembly, so index 0 is the only
				// entry.
				resourceName = ((ResourceFileNameAttribute)assembly.GetCustomAttributes(typeof(ResourceFileNameAttribute), false)[0]).ResourceFileName;
				
				// This is just a warning test to compare the Assembly name to the the resourceName
				// the Assembly name should match the beginning of the resource name...
				// example: Utilities.Resources.Locale.MESForm.en-US.resx
				if( log.IsWarnEnabled )
				{
					// Trims the last dotted segment to get the expected assembly prefix:
					// "Utilities.Resources.Locale.MESForm" gives "Utilities.Resources.Locale". The
					// resulting warning only logs and never changes the returned name.
					int pos = resourceName.LastIndexOf( '.' );
					string assemblyName = resourceName.Substring(0, pos);
					if (assembly.GetName().Name.Contains(assemblyName) == false)
					{
						log.WarnFormat(Resources.AssemblyNameGuessErrorMsg, assemblyName);
					}
				}
			}
			return resourceName;
		}

		private string GetAssemblyName(object o)
		{
			return o.GetType().Assembly.GetName().Name;
		}
	}
}
