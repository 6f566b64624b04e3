/*
 * Loads assemblies from the local disk. The cleaned name is first looked up in the
 * AssemblyLocationMap; if it is not mapped, each search path is tried in order until one yields an
 * assembly. Files are read into memory and loaded from the bytes, so the load does not keep the
 * file open. Errors from the search paths become formatted messages on the result, while the
 * mapped path is loaded without those catches. AssemblyLocationMap and Paths must both be set
 * before Get is called.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security;
using Elvizo.IXNEDEX.Managers.Properties;
using log4net;

namespace Elvizo.IXNEDEX.Managers.Assemblies.Loaders
{
    /// <summary>
    /// Loader of assemblies in the local file system.
    /// </summary>
    public class LocalAssemblyLoader : IAssemblyLoader
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(LocalAssemblyLoader));
        
        /// <summary>
        /// Each template takes the failing full path as {0}; three of them get the deploy error
        /// suffix appended, and the security message does not.
        /// </summary>
        private readonly string ASSEMBLY_FILE_NOT_FOUND = Resources.AssemblyFileNotFoundMsg + Resources.DeployErrSuffix;
        private readonly string ASSEMBLY_INVALID_FORMAT = Resources.AssemblyInvalidFormatMsg + Resources.DeployErrSuffix;
        private readonly string ASSEMBLY_PATH_TOO_LONG_OR_DUPLICATE = Resources.AssemblyPathTooLongOrDupMsg + Resources.DeployErrSuffix;
        private readonly string ASSEMBLY_SECURITY_PROBLEM = Resources.AssemblySecurityProblemMsg;
        private string[] paths;

        /// <summary>
        /// Get/Set the paths to locate assemblies.
        /// </summary>
        public string[] Paths
        {
            get { return paths; }
            // The setter normalizes the given array in place, so the caller's array also ends up
            // holding absolute paths resolved against the current directory.
            set { SetPaths(value); }
        }

        /// <summary>
        /// Get/Set the <see cref="AssemblyLocationMap"/>
        /// </summary>
        public AssemblyLocationMap AssemblyLocationMap { get; set; }

        void SetPaths(string[] value)
        {
            paths = value;
            if (paths != null)
            {
                for (int i = 0; i < paths.Length; i++)
                {
                    // Get the full path for each search path now.
                    paths[i] = Path.GetFullPath(paths[i]);
                }
            }
        }

        #region IAssemblyLoader methods
        /// <summary>
        /// Get the assembly from the mapped location or else from the search paths.
        /// </summary>
        public AssemblyLoaderResult Get(string assemblyName)
        {
            // Cleaning runs first so that the map lookup, the path search and the log line all use
            // the same name.
            assemblyName = CleanName(assemblyName);

            AssemblyLoaderResult loaderResult ;

            string fullFilePath = AssemblyLocationMap.GetFullPathForAssembly(assemblyName);

            if (fullFilePath != null)
            {
                // For a mapped path, read and load exceptions propagate to the caller instead of
                // becoming messages.
                loaderResult = new AssemblyLoaderResult(System.Reflection.Assembly.Load(File.ReadAllBytes(fullFilePath)));
            }
            else
            {
                loaderResult = LoadAssemblyFromPaths(assemblyName);
            }

            LogAssemblyName(loaderResult, assemblyName);

            return loaderResult;
        }

        private static void LogAssemblyName(AssemblyLoaderResult loaderResult, string assemblyName)
        {
            // Resource and serializer assemblies are left out of the debug log.
            if (log.IsDebugEnabled &&
                !AssemblyCache.IsResourceAssembly(assemblyName) &&
                !AssemblyCache.IsSerializerAssembly(assemblyName))
            {
                log.Debug(string.Format("Assembly: {0}, Loader result: {1}", assemblyName, loaderResult));
            }
        }

        private AssemblyLoaderResult LoadAssemblyFromPaths(string assemblyName)
        {
            // Iterate over paths to load the first found assembly.
            Assembly assembly = null;
            var messages = new System.Collections.Specialized.StringCollection();
            // Messages from earlier paths are kept even on success; with paths A and B and the
            // file found only in B, the result holds the assembly plus one not-found message for
            // A.
            foreach (string path in paths)
            {
                string fullAssemblyPath = Path.Combine(path, assemblyName);

                if (!File.Exists(fullAssemblyPath))
                {
                    messages.Add(string.Format(ASSEMBLY_FILE_NOT_FOUND, fullAssemblyPath));         
                }
                else
                {
                    try
                    {
                        assembly = System.Reflection.Assembly.Load(File.ReadAllBytes(fullAssemblyPath));
                        if (assembly != null)
                        {
                            break;
                        }
                    }
                    catch (BadImageFormatException ex)
                    {
                        log.Error(string.Format("Assembly is not a valid assembly: {0}", ex));
                        // Bad format and path-too-long errors record a message and move on to the
                        // next search path.
                        messages.Add(string.Format(ASSEMBLY_INVALID_FORMAT, fullAssemblyPath));                        
                    }
                    catch (PathTooLongException ex)
                    {
                        log.Error(string.Format("Given path was too long or the same assembly was loaded twice with two evidence sets: {0}", ex));
                        messages.Add(String.Format(ASSEMBLY_PATH_TOO_LONG_OR_DUPLICATE, fullAssemblyPath));
                    }
                    catch (SecurityException ex)
                    {
                        log.Error(string.Format("Don't have permission to load assembly from local filesystem: {0}", ex));
                        messages.Add(string.Format(ASSEMBLY_SECURITY_PROBLEM, fullAssemblyPath));
                        // A security error stops the search entirely, so any later paths are not
                        // tried.
                        break;
                    }
                }
            }

            return CreateAssemblyLoaderResult(assembly, messages);
        }

        private AssemblyLoaderResult CreateAssemblyLoaderResult(Assembly assembly, System.Collections.Specialized.StringCollection messages)
        {
            AssemblyLoaderResult loaderResult;

            // Set success if found.  Else, set error with messages.
            if (assembly != null)
            {
                loaderResult = new AssemblyLoaderResult(assembly);
            }
            else
            {
                // No assembly gives an error result; if Paths is empty it carries no messages at
                // all.
                loaderResult = new AssemblyLoaderResult();
            }

            // Add messages.
            loaderResult.AddMessages(messages);

            return loaderResult;
        }

        #endregion IAssemblyLoader methods

        /// <summary>
        /// Allow this method to be overridden for clients to perform any cleanup, such as converting all assemblies to lower case.
        /// </summary>
        protected virtual string CleanName(string assemblyName)
        {
            // By default the name is used unchanged.
            return assemblyName;
        }
    }
}
