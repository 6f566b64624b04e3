using System;
using System.Collections.Specialized;

namespace Elvizo.IXNEDEX.Managers.Assemblies.Loaders
{
    /// <summary>
    /// Describes a client interface for downloading files via HTTP.
    /// </summary>
    public interface IWebClient : IDisposable
    {
        /// <summary>
        /// Set address to which to connect.
        /// </summary>
        string BaseAddress { get; set; }
        
        /// <summary>
        /// Address of a failover server to use if the download from the base address fails.
        /// </summary>
        string FailoverAddress { get; set; }

        /// <summary>
        /// The query string to be added to the request for download.
        /// </summary>
        NameValueCollection QueryString { get; set; }

        /// <summary>
        /// Download a file.
        /// </summary>
        void DownloadFile(string address, string filename);
    }
}
