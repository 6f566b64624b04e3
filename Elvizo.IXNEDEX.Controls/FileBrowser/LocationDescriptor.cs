/*
 * Keeps a browser location in plain fields behind get/set properties and builds the list of folder
 * names from Path again on each read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Elvizo.IXNEDEX.Controls;

namespace Elvizo.IXNEDEX.Controls.FileBrowser
{
    /// <summary>
    /// Holds where the browser is: drive, path and flags. No property checks its value; callers
    /// keep them consistent.
    /// </summary>
    public class LocationDescriptor
    {
        #region Fields

        /// <summary>
        /// The separator used by DataSourceRelativePathElements to split Path.
        /// </summary>
        public readonly static string PATH_SEPARATOR = "/";
        #endregion

        #region Members
        /// <summary>
        /// All fields start as null or false, so Path and Drive are null until set; LocalFilePlace
        /// counts a null Path as an existing path.
        /// </summary>
        private string serverName;
        private string path;
        private string drive;
        private bool isDirectory;
        private bool isFile;
        private bool isDrive;
        private bool isServer;
        private bool isLocal;
        private bool isRoot;
        #endregion

        #region Constructors
        public LocationDescriptor()
        {

        }
        #endregion

        #region Properties
        public string ServerName
        {
            get { return serverName; }
            set
            {
                // Both branches store value as given, so null and empty are accepted unchanged.
                if (value == null || value == string.Empty)
                    serverName = value;
                serverName = value;

            }
        }

        public string Path
        {
            get { return path; }
            set
            {
                path = value;
            }
        }

        public IList DataSourceRelativePathElements
        {
            get
            {
                // A new list is built on every read, so changing it leaves Path untouched.
                IList list = new ArrayList();
                if (path != null && path != string.Empty)
                {
                    // Splits only on a forward slash, so a Path joined with the backslash
                    // separator LocalFilePlace uses by default comes back as one element. For
                    // example, Path "a//b/c" with Drive "b" gives a and c.
                    foreach (string element in path.Split(PATH_SEPARATOR.ToCharArray()))
                    {
                        // Blank and whitespace-only segments are skipped, but the segments that
                        // are kept are not trimmed.
                        if (element.Trim() == string.Empty)
                            continue;
                        // The segment that is the drive is skipped, so the drive never shows as a
                        // folder.
                        if (element == drive)
                            continue;
                        list.Add(element);
                    }
                }
                return list;
            }
        }

        public string Drive
        {
            get { return drive; }
            set { drive = value; }
        }

        public bool IsDirectory
        {
            get { return isDirectory; }
            set { isDirectory = value; }
        }

        public bool IsFile
        {
            get { return isFile; }
            set { isFile = value; }
        }

        public bool IsDrive
        {
            get { return isDrive; }
            set { isDrive = value; }
        }

        public bool IsServer
        {
            get { return isServer; }
            set { isServer = value; }
        }

        public bool IsLocal
        {
            get { return isLocal; }
            set { isLocal = value; }
        }
        /// <summary>
        /// LocalFilePlace sets this when navigating up from a drive to the machine level, and it
        /// stops navigating up while this is true.
        /// </summary>
        public bool IsRoot
        {
            get { return isRoot; }
            set { isRoot = value; }
        }
        #endregion
    }
}
