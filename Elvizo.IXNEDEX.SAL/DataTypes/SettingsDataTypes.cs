using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    /// <summary>
    /// Path is the part of Url after the first "file:/". For example, "file:/opt/drv/a.jar" becomes
    /// "opt/drv/a.jar". A null Url gives an empty Path.
    /// </summary>
    public class DataSourceDriverURL
    {
        private static readonly string FILE = "file:/";

        private string url;
        private long id;

        [Mapping.Data.NameMapping("URL")]
        public string Url
        {
            get { return url; }
            set { url = value; }
        }
        [Mapping.Data.NameMapping("id")]
        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        private string ParsePathFromUrl()
        {
            if (url != null)
            {
                // Only the first occurrence counts; any later "file:/" stays in the path.
                int index = url.IndexOf(FILE);
                return index < 0 ? url : url.Substring(index + FILE.Length);
            }
            return string.Empty;
        }

        public string Path
        {
            get
            {
                return ParsePathFromUrl();
            }
        }
        /// <summary>
        /// Returning Path makes list controls display the file path rather than the full URL.
        /// </summary>
        public override string ToString()
        {
            return Path;
        }
    }

    public class JobSubmitInfo
    {
        [Mapping.Data.NameMapping("clientPath")]
        public string ClientPath { get; set; }

        [Mapping.Data.NameMapping("jobId")]
        public string JobId { get; set; }

        [Mapping.Data.NameMapping("fileResources")]
        public Elvizo.IXNEDEX.SAL.DataTypes.FileResource[] FileResources { get; set; } = null;
    }

    /// <summary> 
    /// The Settings class is designed to contain a hierarchical object
    /// which provides scoping mechanism for configurable options
    /// within a dataflow.
    /// <para>
    /// An instance of Settings may be used in a dataflow
    /// or a specific stage in a dataflow.  In either case,
    /// the Settings class acts as a simple collection 
    /// of zero to many object/attribute pairs.
    /// </para>
    /// <para>
    /// An instance of Settings may be static-lazy-initialized.  The declaring
    /// Stage is responsible for setting the default values based on
    /// it's logic which helps separate logic from serialization details.
    /// </para>
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Protected so derived settings classes can read it.
        /// </summary>
        protected static readonly decimal VERSION = 2.5m;

        public event PropertyEventHandler PropertyChanged;

        public Settings() : base()
        {
        }

        #region Notification methods

        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion
    }
}
