using System;
using System.Text;
using System.Linq;
using System.IO;

namespace Elvizo.IXNEDEX.Controls.FileBrowser
    {
    /// <summary>
    ///   Helper class for converting paths with constancy
    /// </summary>
    public class PathFormatter
        {
        #region Path Building

        /// <summary>
        /// All helpers emit forward slashes; backslashes in input are converted through
        /// ReplacePathSeparators.
        /// </summary>
        private const string PATH_SEPARATOR = "/";
        private const string OLD_SEPARATOR = "\\";

        /// <summary>
        ///   Appends a slash ("/") to the path if one isn't already there
        /// </summary>
        /// <param name="path">The path to use</param>
        /// <returns>The path given as parameter ending in a slash</returns>
        public static string AppendPathSeparator(string path)
        {
            // Null becomes just the separator, so the result is never null and always ends in "/".
            if (path == null)
            {
                path = PATH_SEPARATOR;
            }
            else if (!path.EndsWith(PATH_SEPARATOR))
            {
                path += PATH_SEPARATOR;
            }

            return path;
        }

        /// <summary>
        ///   Creates a path formatted the way the file browser wants it.
        /// </summary>
        /// <param name="path">The portion of the path matching the path in Locations</param>
        /// <param name="directory">A directory or file name</param>
        /// <returns>A string path </returns>
        public static string FormatPath(string path, string directory)
        {
            // Only path is normalised; directory is appended as given. Example: path "docs\sub"
            // with directory "a.txt" gives "/docs/sub/a.txt".
            path = ReplacePathSeparators(path);

            StringBuilder result = new StringBuilder();

            // With no path, the directory gets a leading separator ("a.txt" gives "/a.txt"), and a
            // null directory gives an empty string.
            if (string.IsNullOrEmpty(path))
            {
                if ((directory != null) && (!directory.StartsWith(PATH_SEPARATOR)))
                {
                    result.Append(PATH_SEPARATOR);
                }

                result.Append(directory);
                return result.ToString();
            }


            if (!path.StartsWith(PATH_SEPARATOR))
            {
                result.Append(PATH_SEPARATOR);
            }

            result.Append(path);
            result.Append(PATH_SEPARATOR);
            result.Append(directory);

            return result.ToString();
        }

        /// <summary>
        ///   Return a fully formatted path which combines the LocationDescriptor's Drive and Path properties
        ///   into one path divided by the path separator character. Can be an empty path
        /// </summary>
        /// <param name="descriptor">
        ///   The LocationDescriptor object whose Drive and Path properties will be
        ///   used to make the full path
        /// </param>
        /// <returns>A fully formatted path in the format of Drive + Path</returns>
        public static string FormatFullPath(LocationDescriptor descriptor)
        {
            // Only exact empty strings count here; a null Drive or Path falls through to the later
            // checks.
            if (descriptor.Drive == string.Empty && descriptor.Path == string.Empty)
            {
                return string.Empty;
            }

            StringBuilder result = new StringBuilder();

            string drive = descriptor.Drive;
            if (drive != null)
            {
                // A bare name gets a leading separator ("data" becomes "/data"), while a drive
                // with a colon in second place ("C:") is kept as is.
                if (!drive.StartsWith("/"))
                {
                    if (drive.Length <= 1 || !drive.Substring(1, 1).Equals(":"))
                    {
                        drive = "/" + drive;
                    }
                }
            }

            string path = descriptor.Path;
            path = ReplacePathSeparators(path);

            // Root descriptors and a null drive give an empty path even when Path is set.
            if (descriptor.IsRoot || drive == null)
            {
                return string.Empty;
            }

            // With no path the result is the drive with exactly one trailing separator, e.g. "C:"
            // gives "C:/".
            if (path == null)
            {
                result.Append(drive);
                if (drive.EndsWith(PATH_SEPARATOR))
                {
                    return result.ToString();
                }
                result.Append(PATH_SEPARATOR);
                return result.ToString();
            }

            // The drive's trailing separator and the path's leading one are dropped so one
            // separator joins them: drive "C:/" with path "/docs" gives "C:/docs", and drive
            // "data" with path "x\y" gives "/data/x/y".
            result.Append(drive.EndsWith(PATH_SEPARATOR) ? drive.Substring(0,drive.Length-1) : drive);
            result.Append(PATH_SEPARATOR);

            if (path.StartsWith(PATH_SEPARATOR))
            {
                if (path.Length > 1)
                {
                    result.Append(path.Substring(1, path.Length - 1));
                }
            }
            else
            {
                result.Append(path);
            }

            return result.ToString();
        }

        /// <summary>
        ///   Return a fully formatted path which combines the LocationDescriptor's Drive and Path properties
        ///   into one path divided by the path separator character plus a filename. Can be an empty path
        /// </summary>
        /// <param name="descriptor">
        ///   The LocationDescriptor object whose Drive and Path properties will be
        ///   used to make the full path
        /// </param>
        /// <param name = "fileName">File name</param>
        /// <returns>A fully formatted path in the format of Drive + Path + fileName</returns>
        public static string FormatFullPath(LocationDescriptor descriptor, string fileName)
        {
            // The separator is added even when the base path is empty, so an empty descriptor with
            // "a.txt" gives "/a.txt".
            StringBuilder result = new StringBuilder();

            result.Append(FormatFullPath(descriptor));
            if (!result.ToString().EndsWith(PATH_SEPARATOR))
            {
                result.Append(PATH_SEPARATOR);
            }

            result.Append(fileName);

            return result.ToString();
        }

        /// <summary>
        ///   Returns a path formatted as a relative path, based on the LocationDescriptor
        /// </summary>
        /// <param name="descriptor">The root descriptor to use to build the relative path</param>
        /// <param name="fileName">The name of the file</param>
        /// <returns>The relative path</returns>
        public static string FormatRelativePath(LocationDescriptor descriptor, string fileName)
        {
            // Root and drive-level descriptors have no relative part, so the file name is dropped
            // as well.
            if (descriptor.IsRoot)
            {
                return string.Empty;
            }
            if (descriptor.IsDrive)
            {
                return string.Empty;
            }

            return FormatPath(descriptor.Path, fileName);
        }

        /// <summary>
        ///   Returns the path minus teh filename
        /// </summary>
        /// <param name="drive">The drive to start at</param>
        /// <param name="fullPath">The full path to use in the relative path</param>
        /// <returns>The formatted relative path</returns>
        public static string FormatRelativePathRemoveFileName(string drive, string fullPath)
        {
            StringBuilder path = new StringBuilder();

            fullPath = ReplacePathSeparators(fullPath);

            // Expects drive to occur in fullPath; the offset comes from its first case-insensitive
            // match.
            if ((!string.IsNullOrEmpty(drive)) && (fullPath != null))
            {
                int driveIndex = fullPath.IndexOf(drive, StringComparison.OrdinalIgnoreCase);
                // When drive is "/" the start stays on it, which keeps the leading separator; any
                // other drive is skipped over.
                int startIndex = driveIndex;

                //For case of valid folder path "/"
                if (PATH_SEPARATOR != drive)
                {
                    startIndex = driveIndex + drive.Length;
                }

                string relativePath = fullPath.Substring(startIndex);

                // Cut at the last separator: drive "C:" with "c:\docs\a.txt" gives "/docs/a.txt",
                // then "/docs". With no separator left the text is kept whole.
                driveIndex = relativePath.LastIndexOf(PATH_SEPARATOR, StringComparison.OrdinalIgnoreCase);

                if (driveIndex >= 0)
                {
                    relativePath = relativePath.Substring(0, driveIndex);
                }

                path.Append(relativePath);
            }

            return path.ToString();
        }

        /// <summary>
        ///   Retrieves the filename from the relative path
        /// </summary>
        /// <param name="drive"> The drive to start at</param>
        /// <param name="fullPath">The full path to use in the relative path</param>
        /// <returns>The formatted relative path with the file name only</returns>
        public static string FormatRelativePathRetrieveFileName(string drive, string fullPath)
        {
            StringBuilder path = new StringBuilder();

            fullPath = ReplacePathSeparators(fullPath);

            if ((!string.IsNullOrEmpty(drive)) && (fullPath != null))
            {
                int driveIndex = fullPath.IndexOf(drive, StringComparison.OrdinalIgnoreCase);
                string relativePath = fullPath.Substring(driveIndex + drive.Length);

                // Without a separator LastIndexOf is -1 and the whole remainder is returned; a
                // trailing separator gives an empty name. Example: "C:" with "C:\docs\a.txt" gives
                // "a.txt".
                driveIndex = relativePath.LastIndexOf(PATH_SEPARATOR, StringComparison.OrdinalIgnoreCase);
                string fileName = relativePath.Substring(driveIndex + 1, relativePath.Length - driveIndex - 1);

                path.Append(fileName);
            }

            return path.ToString();
        }

        /// <summary>
        ///   Returns a path formatted as a relative path, based on the startFolder and fullPath provided
        /// </summary>
        /// <param name="drive">The drive to start at</param>
        /// <param name="fullPath">The full path to use in the relative path</param>
        /// <returns>The formatted relative path</returns>
        public static string FormatRelativePath(string drive, string fullPath)
        {
            StringBuilder path = new StringBuilder();

            fullPath = ReplacePathSeparators(fullPath);

            // drive must not be null, or IndexOf throws. Example: "C:" with "C:/docs/a.txt" gives
            // "/docs/a.txt".
            if (fullPath != null)
            {
                int driveIndex = fullPath.IndexOf(drive, StringComparison.OrdinalIgnoreCase);
                path.Append(fullPath.Substring(driveIndex + drive.Length));
            }

            return path.ToString();
        }

        /// <summary>
        ///   Formats the drive so that it always ends in a slash
        /// </summary>
        /// <param name="drive">The drive to format</param>
        /// <returns>The formatted drive</returns>
        public static string FormatDrive(string drive)
        {
            StringBuilder result = new StringBuilder();

            // Only a trailing backslash is swapped ("C:\" becomes "C:/"); "C:" is returned
            // unchanged and null becomes empty.
            if ((drive != null) && (drive.EndsWith(OLD_SEPARATOR)))
            {
                result.Append(drive.Substring(0, drive.Length - 1));
                result.Append(PATH_SEPARATOR);
            }
            else
            {
                result.Append(drive);
            }

            return result.ToString();
        }

        /// <summary>
        ///   Formats the drive of a full path
        /// </summary>
        /// <param name = "fullPath">The full path to use</param>
        /// <returns>A formatted drive with leading slash</returns>
        public static string FormatDriveFromFullPath(string fullPath)
        {
            StringBuilder result = new StringBuilder();

            fullPath = ReplacePathSeparators(fullPath);

            if (!string.IsNullOrEmpty(fullPath))
            {
                // A rooted path's drive is the separator itself.
                if (fullPath.StartsWith(PATH_SEPARATOR)) return PATH_SEPARATOR;

                // Everything up to and including the first colon, so "C:/docs" gives "C:". Without
                // a colon IndexOf is -1 and the result is empty.
                int driveIndex = fullPath.IndexOf(":", StringComparison.OrdinalIgnoreCase);
                result.Append(fullPath.Substring(0, driveIndex + 1));

                return result.ToString();
            }

            return result.ToString();
        }

        /// <summary>
        ///   Checks to see if Drive is Specified
        /// </summary>
        /// <param name="directory">A directory that will include the drive if specified</param>
        /// <returns>Returns </returns>
        public static bool IsDriveSpecified(string directory)
        {
            // True for paths starting with "/" or containing a colon; "docs/a.txt" has no drive.
            if (string.IsNullOrWhiteSpace(FormatDriveFromFullPath(directory)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///   Parses the directory from the parameter
        /// </summary>
        /// <param name="fullPath">A full path that might have a file at the end</param>
        /// <returns>The directory</returns>
        public static string ParseDirectory(string fullPath)
        {
            // fullPath must not be null, because FilePath calls EndsWith on it.
            FilePath path = new FilePath(fullPath);

            return path.Directory;
        }

        /// <summary>
        ///   Parses the file name from the given parameter
        /// </summary>
        /// <param name="fullPath">THe path that might have a file name at the end</param>
        /// <returns>The file name</returns>
        public static string ParseFile(string fullPath)
        {
            FilePath path = new FilePath(fullPath);

            return path.File;
        }


        /// <summary>
        ///   Parses the short name of a file or directory from the given parameter
        /// </summary>
        /// <param name="fullPath">THe path that might have a file name or folder at the end</param>
        /// <returns>The short name (just the file/folder name)</returns>
        public static string ParseShortName(string fullPath)
        {
            if (fullPath == null) return null;

            string processingString = ReplacePathSeparators(fullPath);

            // All trailing separators are trimmed first, so "C:/docs//" gives "docs" and a path of
            // only separators gives an empty string.
            while (processingString.EndsWith(PATH_SEPARATOR))
            {
                processingString = processingString.Substring(0, processingString.Length - 1);
            }


            int driveIndex = processingString.LastIndexOf(PATH_SEPARATOR, StringComparison.OrdinalIgnoreCase);

            if (driveIndex != -1)
            {
                return processingString.Substring(driveIndex + 1);
            }

            return processingString;
        }

        /// <summary>
        ///   Removes any character in the set of invalid path chars from the path
        /// </summary>
        /// <param name="path">The path to check</param>
        /// <returns>The path without invalid characters</returns>
        public static string RemoveInvalidPathChars(string path)
        {
            // Null gives an empty string. Separators are not in the invalid set and are kept.
            return RemoveCharsFromString(path, Path.GetInvalidPathChars());
        }

        /// <summary>
        ///   Removes the drive part of the full path and returns the path
        /// </summary>
        /// <param name="fullPath">The path that includes the drive, if any</param>
        /// <returns>The path with the drive removed, if any</returns>
        public static string RemoveDriveFromPath(string fullPath)
        {
            StringBuilder path = new StringBuilder();

            fullPath = ReplacePathSeparators(fullPath);

            if (!string.IsNullOrEmpty(fullPath))
            {
                // "/docs" gives "docs" and "C:/docs" gives "/docs"; a path without a colon is
                // returned whole, since IndexOf -1 plus one is 0.
                if (fullPath.StartsWith(PATH_SEPARATOR)) return fullPath.Substring(1);

                
                int driveIndex = fullPath.IndexOf(":", StringComparison.OrdinalIgnoreCase);
                return fullPath.Substring(driveIndex + 1);
            }

            return path.ToString();
        }

        /// <summary>
        ///   Takes the descriptor and creates the path with the parent as fullpath
        /// </summary>
        /// <param name="currentPath">The current path of the descriptor</param>
        /// <returns>The full path of the parent</returns>
        public static string FormatPathUpOneDirectory(string currentPath)
        {
            currentPath = ReplacePathSeparators(currentPath);

            if (!string.IsNullOrEmpty(currentPath))
            {
                //find the location of the last path separator
                int driveIndex = currentPath.LastIndexOf(PATH_SEPARATOR, StringComparison.OrdinalIgnoreCase);

                // No separator means no parent, so "docs" gives empty. "docs/sub" gives "docs",
                // "/docs" gives empty, and "docs/sub/" only loses its trailing separator.
                if (driveIndex < 0)
                {
                    return string.Empty;
                }

                currentPath = currentPath.Substring(0, driveIndex);

                return currentPath;
            }

            return string.Empty;
        }

        /// <summary>
        ///   Replaces the old path separator with the new path separator
        /// </summary>
        /// <param name="oldPath">The path to change</param>
        /// <returns>A new path with new separator</returns>
        public static string ReplacePathSeparators(string oldPath)
        {
            // Null and empty are returned unchanged, so callers still have to handle null.
            if (!string.IsNullOrEmpty(oldPath))
            {
                return oldPath.Replace(OLD_SEPARATOR, PATH_SEPARATOR);
            }
            return oldPath;
        }

        /// <summary>
        ///   Determines whether the beginning of this string instance matches
        ///   the specified string, ignoring slashes, or whether trailing read.write folders were not specified.
        /// </summary>
        /// <param name="path">The path to use</param>
        /// <param name="s">The string to compare</param>
        /// <returns>
        ///   <b>true</b> = if this string instance starts with string s;<br/>
        ///   <b>false</b> = if s does not match the beginning of this string.
        /// </returns>
        public static bool DirectoryStartsWith(string path, string s)
        {
            // Two nulls match; a null on one side only does not.
            if (path == null)
            {
                return (s == null);
            }

            if (s == null)
            {
                return false;
            }

            // Only path gets a trailing separator, so "C:\Docs" starts with both "c:/docs" and
            // "c:/docs/". Both are lowered with the current culture and compared by prefix, so
            // "c:/docsx" also matches "c:/docs".
            path = NormalizeDirPath(path);
            s = NormalizeFilePath(s);

            return path.StartsWith(s);
        }

        private static string NormalizeDirPath(string path)
        {
            return ReplacePathSeparators(AppendPathSeparator(path)).ToLower();
        }

        private static string NormalizeFilePath(string path)
        {
            return ReplacePathSeparators(path).ToLower();
        }


        private static string RemoveCharsFromString(string st, char[] chars)
        {
            // Null gives an empty string rather than null.
            if (st == null) return string.Empty;

            StringBuilder result = new StringBuilder();

            foreach (var ch in st)
            {
                if (!chars.Contains(ch))
                {
                    result.Append(ch);
                }
            }
            return result.ToString();
        }


        #region internal classes

        private class FilePath
        {
            public FilePath(string fullPath)
            {
                string result = ReplacePathSeparators(fullPath);

                // Ending in a separator means there is no file part; the whole string is the
                // directory.
                if (result.EndsWith(PATH_SEPARATOR))
                {
                    //has no filename. ends with a "/" separator character
                    Directory = result;
                    File = string.Empty;
                }
                else
                {
                    //find the location of the last path separator
                    int driveIndex = result.LastIndexOf(PATH_SEPARATOR, StringComparison.OrdinalIgnoreCase);

                    // A separator at index 0 is not a split point, so "/a.txt" gives an empty
                    // Directory and File "/a.txt", while "/docs/a.txt" gives "/docs/" and "a.txt".
                    if (driveIndex > 0 && driveIndex < result.Length - 1)
                    {
                        //Split into folder path + file name
                        Directory = result.Substring(0, driveIndex + 1);
                        File = result.Substring(driveIndex + 1);
                    }
                    else
                    {
                        //for those paths that did not specify any physical folder
                        Directory = string.Empty;
                        File = result;
                    }
                }
            }


            public string Directory { get; set; }
            public string File { get; set; }
        }

        #endregion

        #endregion
        }
    }
