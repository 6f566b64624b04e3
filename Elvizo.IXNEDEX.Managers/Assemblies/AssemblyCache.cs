using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Collections;
using Settings = Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base.Settings;

using Elvizo.IXNEDEX.Core.ExtensionMethods;
using Elvizo.IXNEDEX.Managers.Assemblies.Loaders;

namespace Elvizo.IXNEDEX.Managers.Assemblies
{
	/// <summary>
	/// AssemblyCache provides an In-Memory means of accessing
	/// Assemblies from the Plugin Enterprise Server.
	/// </summary>
    public class AssemblyCache : IAssemblyCache
	{
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(AssemblyCache));
        public IAssemblyLoader[] AssemblyLoaders { get; set; }

		/// <summary>
		/// Keyed by the filtered name and compared case-sensitively. Failed results are stored too,
		/// so a miss is not retried on later lookups.
		/// </summary>
		private readonly Hashtable assemblyMap = new Hashtable();
		/// <summary>
		/// Keys and values are both lowercase. RemoveOldAssemblies also uses the keys as file
		/// paths.
		/// </summary>
		private readonly Hashtable nameMap = new Hashtable();

		/// <summary>
		/// Constructor for the Assembly Cache
		/// </summary>
        public AssemblyCache()
		{
			// Setup the AppDomain Event handlers
			AppDomain.CurrentDomain.AssemblyLoad += OnAssemblyLoad;
			// Each instance hooks the current AppDomain and nothing here unhooks it. Every
			// unresolved load in the domain comes through Get for as long as the instance is
			// hooked.
			AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
		}

        /// <summary>
        /// Get an Assembly from the cache
        /// </summary>
        /// <param name="assemblyName">Assembly qualified name of the loaded Assembly</param>
        /// <returns>An AssemblyResult containing either a loaded Assembly or an Error</returns>
        public AssemblyLoaderResult Get(string assemblyName)
        {
            if (assemblyName == null) throw new ArgumentNullException("assemblyName");

            // Find out if there is a corrected name mapping for the requested assembly
            string mapLookup = assemblyName.ToLower();
            if (nameMap.ContainsKey(mapLookup))
            {
                var mapped = nameMap[mapLookup] as string;

                if (!string.IsNullOrEmpty(mapped))
                {
                    log.TraceFormat("Mapping {0} to {1}", assemblyName, mapped);
                    assemblyName = mapped;
                }
            }

            // Filter out the version and language bits from Assembly
            // Assembly.Load does not like them
            assemblyName = FilterName(assemblyName);
            log.TraceFormat("Assembly name filtered to {0}", assemblyName);

            // Check the cache and load it from the cache
            AssemblyLoaderResult assemblyLoaderResult = this.CheckCacheForAssembly(assemblyName);

            // Assembly was not in the cache
            if (assemblyLoaderResult == null)
            {
                // Execute the collection of loaders
                // Stop when one works
                assemblyLoaderResult = ExecuteLoaders(assemblyName);
                // Error results are cached as well, including the result for having no loaders.
                assemblyMap[assemblyName] = assemblyLoaderResult;
            }
            return assemblyLoaderResult;
        }

        /// <summary>
        /// Determines if the Assembly qualified string is a Resource Assembly
        /// </summary>
        /// <param name="assemblyName">Assembly qualified name</param>
        /// <returns></returns>
        public static bool IsResourceAssembly(string assemblyName)
        {
            return assemblyName.Contains(".resources");
        }

        /// <summary>
        /// Determines if the Assembly qualified string is a Serializer Assembly
        /// </summary>
        /// <param name="assemblyName">Assembly qualified name</param>
        /// <returns></returns>
        public static bool IsSerializerAssembly(string assemblyName)
        {
            return assemblyName.Contains(".XmlSerializers");
        }

        /// <summary>
        /// Executes the Collection of Assembly Loaders
        /// Stops when one of them works.
        /// </summary>
        /// <param name="assemblyName">Assembly qualified name of the Assembly</param>
        /// <returns>AssemblyLoaderResult</returns>
        private AssemblyLoaderResult ExecuteLoaders(string assemblyName)
        {
            AssemblyLoaderResult results = null;
            
            // No AssemblyLoaders
            if (this.AssemblyLoaders == null || this.AssemblyLoaders.Length == 0)
            {
                log.Trace("No AssemblyLoaders found.");
                return new AssemblyLoaderResult(new[] { "No AssemblyLoaders found." });
            }

            // Execute all of the AssemblyLoaders until we find one that works
            // Loop through the array, grabbing the results of each consecutive loader
            foreach (var loader in AssemblyLoaders)
            {
                // Log
                log.Trace(string.Format("Attempting loader {0} for {1}...", loader.GetType().FullName, assemblyName));

                // Load assembly
                AssemblyLoaderResult partialResults = loader.Get(assemblyName);

                // First pass, copy result
                if (results == null)
                {
                    // Later results are merged into this first one, so the returned object is the
                    // first loader's instance.
                    results = partialResults;
                }
                else
                {
                    // Merge results
                    results.MergeResults(partialResults);
                }

                // Have a valid result, stop
                if (results.HasErrors == false)
                {
                    // Stops at the first point where the accumulated result has no errors. If no
                    // loader succeeds, every loader runs and the merged errors are returned.
                    break;
                }
            }

            // Return complete results
            return results;
        }

        /// <summary>
        /// Checks the cache for an AssemblyLoaderResult
        /// </summary>
        /// <param name="assemblyName">Assembly qualified name</param>
        /// <returns>AssemblyLoaderResult or null if not found</returns>
        private AssemblyLoaderResult CheckCacheForAssembly(string assemblyName)
        {
            AssemblyLoaderResult result = null;
            if (assemblyMap.Contains(assemblyName))
            {
                result = assemblyMap[assemblyName] as AssemblyLoaderResult;
            }
            return result;
        }

		/// <summary>
		/// Will Log entries for the OnAssemblyLoad event.
		/// </summary>
		/// <param name="sender">AppDomain</param>
		/// <param name="args">AssemblyLoadEventArgs</param>
		private void OnAssemblyLoad(object sender, AssemblyLoadEventArgs args)
		{
            log.Trace(string.Format("AppDomain loaded assembly {0} at {1}", args.LoadedAssembly.FullName, System.Environment.TickCount));
		}
		
		/// <summary>
		/// Called by the AppDomain whenever an Assembly can not
		/// be found.  We try and use our Assembly Protocol to
		/// resolve the Assembly.
		/// </summary>
		/// <param name="sender">AppDomain</param>
		/// <param name="args">ResolveEventsArgs</param>
		/// <returns>Assembly</returns>
		private Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
		{
			// Logging
		    log.TraceFormat("OnAssemblyResolve: {0}", args.Name);

			// Filter out the version and language bits from Assembly
			// Assembly.Load does not like them
			string filteredName = FilterName(args.Name);

            // Get the Assembly from the cache
            var result = this.Get(filteredName);
		    // Null when every loader failed, which tells the runtime the resolve did not succeed.
		    Assembly assembly = result.Assembly;

            // Log errors
            if (result.HasErrors)
            {
                // Filter out expected resource and serializer misses
                if (!IsResourceAssembly(args.Name) && !IsSerializerAssembly(args.Name))
                {
                    // Satellite resource and XmlSerializers assemblies are routinely probed and
                    // often absent, so only other failures are logged.
                    log.Trace(result);
                }
            }
            return assembly;
		}

        
        private string FilterName(string name)
        {
            var filteredName = name;
            if (filteredName.IndexOf(',') != -1)
            {
                filteredName = filteredName.Split(',')[0];
            }
            if (!filteredName.EndsWith(".dll"))
            {
                filteredName += ".dll";
            }
            return filteredName;
        }

		/// <summary>
		/// Adds a Name Mapping to the AssemblyCache.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="mappedName"></param>
		public void AddNameMapping(string name, string mappedName)
		{
            // A null argument throws NullReferenceException. A later call for the same name
            // replaces the earlier mapping.
            this.nameMap[name.ToLower()] = mappedName.ToLower();
		}
		
		/// <summary>
		/// Gets a Name Mapping from the AssemblyCache
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public string GetNameMapping(string name)
		{
			// Argument Exception
            if (string.IsNullOrEmpty(name)) throw new ArgumentNullException("name");

			// Mapping
			string mappedName = null;
            if (this.nameMap.ContainsKey(name.ToLower()))
            {
                mappedName = this.nameMap[name.ToLower()] as string;
                if (mappedName != null) mappedName = mappedName.ToLower();
            }
			return mappedName;
		}

        /// <summary>
        /// Remove any entries in the NameMap from disk
        /// to prevent bad DLLs from being loaded.
        /// </summary>
		public void RemoveOldAssemblies()
		{
            log.Trace("Searching for obsolete assemblies...");
			foreach(string key in nameMap.Keys)
			{
				try
				{
					// Keys are treated as paths, so a bare file name is resolved against the
					// current directory.
					if (File.Exists(key))
					{
						File.Delete(key);
					    var mapped = (string) nameMap[key];
						log.InfoFormat("Removed obsolete assembly '{0}'. The '{1}' assembly is used instead.",
							key, mapped);
					}
				}
				catch (Exception e)
				{
					// A failure on one file is logged and the loop continues with the rest.
					log.ErrorFormat("Could not remove obsolete assembly '{0}' because of '{1}'. Please contact Elvizo support if this causes problems in the application.",
						key, e.Message);
				}
			}
		}
	}
}
