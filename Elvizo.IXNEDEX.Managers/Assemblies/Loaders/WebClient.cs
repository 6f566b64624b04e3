using System;
using System.Net;
using log4net;

namespace Elvizo.IXNEDEX.Managers.Assemblies.Loaders
{
    /// <summary>
    /// Wraps System.Net.WebClient and adds a single retry against a failover base address.
    /// </summary>
    public class WebClient : IWebClient
    {
        /// <summary>
        /// The path to the exports on the server.
        /// </summary>
        public const string EXPORTS_PATH = "/managers/PlatformConfiguration/Exports/";

        /// <summary>
        /// Path to the view archive on the server.
        /// </summary>
        public const string VIEW_ARCHIVE_PATH = "/managers/PlatformConfiguration/viewarchive/";

        /// <summary>
        /// Path to the plant exports on the server
        /// </summary>
        public const string DCG_EXPORTS_PATH = "/dcg/resource/exports/";

        private static readonly ILog log = LogManager.GetLogger(typeof(WebClient));

        private System.Net.WebClient webClient = new System.Net.WebClient();

        public string BaseAddress { get; set; }
        
        public string FailoverAddress { get; set; }

        public void DownloadFile(string address, string filename)
        {
            try
            {
                log.DebugFormat("Downloading {0}{1} to {2}.", BaseAddress, address, filename);
                // Copied on every call, because a previous failover leaves the inner client
                // pointing at the failover address.
                webClient.BaseAddress = BaseAddress;
                webClient.DownloadFile(address, filename);
            }
            catch (WebException)
            {
                // Only a WebException triggers failover. There is exactly one retry, and its
                // failure propagates. Without a failover address the original exception is
                // rethrown as is.
                if (!string.IsNullOrEmpty(FailoverAddress))
                {
                    log.DebugFormat("Download failed.  Trying failover address {0}{1}", FailoverAddress, address);
                    webClient.BaseAddress = FailoverAddress;
                    webClient.DownloadFile(address, filename);
                }
                else
                {
                    throw;
                }
            }
        }

        public System.Collections.Specialized.NameValueCollection QueryString
        {
            // This is the inner client's own collection, so changes made through it apply to the
            // next download.
            get { return webClient.QueryString; }
            set { webClient.QueryString = value; }
        }

        #region IDispose
        /// <summary>
        /// Dispose this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose this object unless already disposed.
        /// </summary>
        /// <param name="disposing">Specify whether this object is disposing.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The inner client is disposed once and the field is cleared, so repeated calls do
            // nothing.
            if (webClient != null)
            {
                webClient.Dispose();
                webClient = null;
            }
        }

        /// <summary>
        /// Destructor calls dispose with disposing as false.
        /// </summary>
        ~WebClient()
        {
            Dispose(false);
        }
        #endregion
    }
}
