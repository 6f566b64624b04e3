/*
 * Maps assembly names to full file paths in a Hashtable. A lookup of an unknown name returns null,
 * and the first path registered for a name is the one kept.
 */
using System.Collections;

namespace Elvizo.IXNEDEX.Managers.Assemblies
{
    /// <summary>
    /// Container for a mapping of assembly names to their full paths.
    /// </summary>
    public class AssemblyLocationMap
    {
        private Hashtable assemblyLocationMap = new Hashtable(); 

        public void Add(string assembly, string fullPath)
        {
            // A duplicate name is ignored, so a later Add never replaces the path already stored.
            if (!assemblyLocationMap.ContainsKey(assembly))
            {
                assemblyLocationMap.Add(assembly, fullPath);
            }
        }

        public string GetFullPathForAssembly(string assemblyName)
        {
            return assemblyLocationMap[assemblyName] as string;
        }

        public string GetPathLessAssemblyName(string assemblyName)
        {
            string path = GetFullPathForAssembly(assemblyName);
            if (!string.IsNullOrEmpty(path))
            {
                // Cuts the name's length off the end of the stored path, so "C:\lib\Foo.dll" with
                // name "Foo.dll" gives "C:\lib\"; this relies on the path ending with the name,
                // and a null or empty path is returned unchanged.
                path = path.Substring(0, path.Length - assemblyName.Length);
            }

            return path;
        }
    }
}
