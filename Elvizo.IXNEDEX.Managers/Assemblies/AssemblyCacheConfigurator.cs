/*
 * Copies string-to-string pairs from the Mappings table into an AssemblyCache as name mappings,
 * then has the cache delete any file on disk whose path matches a mapping source name. Callers
 * fill Mappings before calling Initialize, because that is the only point where entries reach the
 * cache.
 */
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.Managers.Assemblies
{
    public class AssemblyCacheConfigurator
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(AssemblyCacheConfigurator));

        private AssemblyCache cache;
        private Hashtable mappings;

        public Hashtable Mappings
        {
            get { return mappings; }
            set { mappings = value; }
        }
        
        public AssemblyCacheConfigurator(AssemblyCache assemblyCache)
        {
            if (assemblyCache == null) throw new ArgumentNullException("assemblyCache");

            this.cache = assemblyCache;
            this.mappings = new Hashtable();
            
        }

        public void Initialize()
        {
            log.Debug("AssemblyCacheConfigurator Initialize()");

            if (mappings != null)
            {
                foreach (DictionaryEntry entry in mappings)
                {
                    // Entries whose key or value is not a string are skipped, and a null Mappings
                    // adds nothing, though the file removal below still runs.
                    if (entry.Key is string && entry.Value is string)
                    {
                        cache.AddNameMapping((string) entry.Key, (string) entry.Value);
                    }
                }
            }

            this.cache.RemoveOldAssemblies();
        }
    }
}
