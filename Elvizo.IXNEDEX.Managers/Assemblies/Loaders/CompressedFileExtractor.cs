/*
 * Unpacks a zip archive into a destination directory one entry at a time using SharpZipLib. Each
 * entry's combined path is resolved and compared against the normalized destination root, and
 * entries landing outside it are skipped. File entries are copied in 4 KB chunks, and directory
 * entries create folders. Failures are only logged: an error on one entry skips just that entry,
 * while an error opening the archive ends the extraction.
 */
using System;
using System.IO;
using Elvizo.IXNEDEX.Core.ExtensionMethods;
using ICSharpCode.SharpZipLib.Zip;
using log4net;

namespace Elvizo.IXNEDEX.Managers.Assemblies.Loaders
{
    /// <summary>
    /// Extractor of .zip files.
    /// </summary>
    public class CompressedFileExtractor : IFileExtractor
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(CompressedFileExtractor));

        #region IFileExtractor

        /// <summary>
        /// Extract a .zip file to the specified destination folder.
        /// </summary>
        /// <param name="source">The .zip file to extract.</param>
        /// <param name="destination">The destination directory for the extracted files.</param>
        public void Extract(string source, string destination)
        {
            try
            {
                // A null or empty destination means the current directory. The trailing separator
                // is appended so that the prefix test cannot let "C:\out" match "C:\outside\x".
                string destinationRoot = Path.GetFullPath(string.IsNullOrEmpty(destination) ? "." : destination);
                if (!destinationRoot.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    destinationRoot += Path.DirectorySeparatorChar;
                }

                using (FileStream fileStream = File.OpenRead(source))
                {
                    ZipFile zipFile = new ZipFile(fileStream);
                    foreach (ZipEntry entry in zipFile)
                    {
                        // The combined path may still be relative or contain ".." segments;
                        // IsWithinDirectory resolves it to a full path before comparing it with
                        // the root.
                        string fullPath = Path.Combine(destination, entry.Name);

                        try
                        {
                            if (!IsWithinDirectory(fullPath, destinationRoot))
                            {
                                log.DebugFormat("Skipping entry {0} because it resolves outside of {1}", entry.Name, destinationRoot);
                                continue;
                            }

                            // File.Create needs the parent folder to exist already, so a file
                            // entry that arrives before its directory entry fails, is logged and
                            // is skipped.
                            if (entry.IsFile)
                            {
                                int readLength = 0;
                                byte[] data = new byte[4096];
                                Stream inputStream = zipFile.GetInputStream(entry);
                                using (FileStream outputStream = File.Create(fullPath))
                                {
                                    while ((readLength = inputStream.Read(data, 0, data.Length)) > 0)
                                    {
                                        outputStream.Write(data, 0, readLength);
                                    }
                                }
                                log.TraceFormat("Successfully extracted {0} to {1}", entry.Name, fullPath);
                            }
                            else
                            {
                                if (!Directory.Exists(fullPath))
                                {
                                    Directory.CreateDirectory(fullPath);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            log.DebugFormat("Error extracting file {0} to {1}:  {2}", entry.Name, fullPath, ex.Message);
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Error extracting file.", ex);
            }
        }

        private static bool IsWithinDirectory(string path, string directoryRoot)
        {
            // GetFullPath collapses ".." segments, so an entry such as "..\x" resolves above the
            // root and fails this case-insensitive prefix test.
            return Path.GetFullPath(path).StartsWith(directoryRoot, StringComparison.OrdinalIgnoreCase);
        }

        #endregion
    }
}
