/*
 * Checks the assembly cache with a local loader and the zip extractor against temporary folders
 * named by fresh GUIDs. Each test builds its folder, runs the code, asserts on the results and
 * resulting files, and deletes the folder at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Elvizo.IXNEDEX.Managers.Assemblies;
using Elvizo.IXNEDEX.Managers.Assemblies.Loaders;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Elvizo.IXNEDEX.Tests.Managers
{
    public class AssemblyTests
    {
        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void AssemblyIsLoadedByNameFromTheFirstFolderThatHasIt()
        {
            // The empty subfolder is never created, so the first search path lacks the file and
            // the copy placed in plugins is found by the second.
            string plugins = NewFolder(), empty = Path.Combine(plugins, "empty");
            const string name = "Elvizo.IXNEDEX.ClientInterfaces";
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".dll"), Path.Combine(plugins, name + ".dll"));
            var cache = new AssemblyCache
            {
                AssemblyLoaders = new IAssemblyLoader[] { new LocalAssemblyLoader { Paths = new[] { empty, plugins }, AssemblyLocationMap = new AssemblyLocationMap() } }
            };

            AssemblyLoaderResult result = cache.Get(name);
            Assert.False(result.HasErrors);
            Assert.Equal(name, result.Assembly.GetName().Name);
            Assert.Equal("", result.Assembly.Location); // loaded from its bytes, the file stays free
            // The miss in the first path is still reported as a message, without setting
            // HasErrors.
            Assert.Equal(new[] { "The assembly file " + Path.Combine(empty, name + ".dll") + " was not found. Please check the client deployment." },
                result.Messages.Cast<string>());
            // A full display name with version and culture must return the very result cached for
            // the simple name.
            Assert.Same(result, cache.Get(name + ", Version=1.0.0.0, Culture=neutral"));

            // A name found in no folder has errors and no assembly, and here yields two messages
            // while two paths are searched.
            AssemblyLoaderResult missing = cache.Get("Missing");
            Assert.True(missing.HasErrors);
            Assert.Null(missing.Assembly);
            Assert.Equal(2, missing.Messages.Count);
            Directory.Delete(plugins, true);
        }

        [Fact]
        public void ZipIsExtractedInsideItsDestinationOnly()
        {
            string folder = NewFolder(), zip = Path.Combine(folder, "views.zip"), destination = Path.Combine(folder, "out");
            Directory.CreateDirectory(destination);
            using (var stream = new ZipOutputStream(File.Create(zip)))
            {
                // A file, a directory entry with a trailing slash and no content, a nested file,
                // and one whose relative path climbs above the destination; each file's content is
                // its own entry name.
                foreach (string entry in new[] { "readme.txt", "lib/", "lib/view.txt", "../escaped.txt" })
                {
                    stream.PutNextEntry(new ZipEntry(entry));
                    byte[] content = Encoding.UTF8.GetBytes(entry);
                    if (!entry.EndsWith("/"))
                        stream.Write(content, 0, content.Length);
                }
            }

            new CompressedFileExtractor().Extract(zip, destination);
            Assert.Equal("readme.txt", File.ReadAllText(Path.Combine(destination, "readme.txt")));
            Assert.Equal("lib/view.txt", File.ReadAllText(Path.Combine(destination, "lib", "view.txt")));
            // The climbing entry must not have been written next to the destination folder.
            Assert.False(File.Exists(Path.Combine(folder, "escaped.txt")));
            Directory.Delete(folder, true);
        }
    }
}
