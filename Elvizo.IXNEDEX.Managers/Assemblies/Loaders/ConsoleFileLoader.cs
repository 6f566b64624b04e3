/*
 * Downloads a view archive and its language resource archive from the platform configuration
 * server into a per-name, per-version folder under the G1 assemblies directory, then extracts them
 * there. Both public methods first set the serverId query parameter, then hold a named system
 * mutex, shared with the console file helper, around the download and extraction so separate
 * processes do not interleave. Only web exceptions are caught and logged; other exceptions
 * propagate once the mutex is released. The owned web client is disposed together with this
 * object.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Elvizo.IXNEDEX.Common.Applications.Console;
using Elvizo.IXNEDEX.Core;
using Elvizo.IXNEDEX.Core.ExtensionMethods;
using Elvizo.IXNEDEX.SAL;
using Elvizo.IXNEDEX.SAL.DataTypes;
using log4net;

namespace Elvizo.IXNEDEX.Managers.Assemblies.Loaders
{
    public class ConsoleFileLoader : IDisposable
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ConsoleFileLoader));

        private const string ServerIdKey = "serverId";

        private IWebClient webClient;
        private readonly IFileExtractor fileExtractor;
        private readonly IViewArchiveRetriever viewArchiveRetriever;

        /// <summary>
        /// Constructor initializes required objects.
        /// </summary>
        public ConsoleFileLoader(IWebClient webClient, IFileExtractor fileExtractor, IViewArchiveRetriever viewArchiveRetriever)
        {
            if (webClient == null)
            {
                throw new ArgumentNullException("webClient");
            }
            if (fileExtractor == null)
            {
                throw new ArgumentNullException("fileExtractor");
            }
            if (viewArchiveRetriever == null)
            {
                throw new ArgumentNullException("viewArchiveRetriever");
            }

            this.webClient = webClient;
            this.fileExtractor = fileExtractor;
            this.viewArchiveRetriever = viewArchiveRetriever;
        }

        public void GetConsole(ViewArchive archive)
        {
            if (archive == null)
            {
                throw new ArgumentNullException("archive");
            }

            // The query string persists on the shared web client between calls, so any earlier
            // serverId is removed first and a new one is added only for remote archives.
            AddServerId(webClient.QueryString, archive.serverId, archive.remote);

            Mutex mutex = null;
            try
            {
                string archiveFile = archive.name;
                // The layout is G1Assemblies\name\version\name; for example, archive "plan" at
                // version "2" is saved as ...\plan\2\plan and extracted into ...\plan\2.
                string localDir = Path.Combine(ApplicationPaths.G1Assemblies.FullName, archiveFile, archive.version);
                string localFile = Path.Combine(localDir, archiveFile);

                mutex = new Mutex(false, global::Common.Applications.Console.ConsoleFileHelper.CONSOLE_MUTEX_NAME);
                // WaitOne has no timeout, so this call blocks until any other holder of the named
                // mutex releases it.
                mutex.WaitOne();
                log.Trace("Beginning mutex-ed code block");

                webClient.BaseAddress = ServiceFacade.Instance.Connection.GetUrl("/managers/PlatformConfiguration/viewarchive/");
                webClient.DownloadFile(archive.name, localFile);
                fileExtractor.Extract(localFile, localDir);
            }
            catch (System.Net.WebException ex)
            {
                log.ErrorFormat("Encountered an error during download of the console file data for {0}.\nException text: {1}", archive.name, ex);
            }
            finally
            {
                if (mutex != null)
                {
                    log.Trace("End mutex-ed code block");
                    // Release happens in finally so that a failed download does not leave other
                    // processes waiting on the mutex.
                    mutex.ReleaseMutex();
                }
            }
        }

        public void GetResources(ViewArchive archive)
        {
            if (archive == null)
            {
                throw new ArgumentNullException("archive");
            }

            AddServerId(webClient.QueryString, archive.serverId, archive.remote);

            Mutex mutex = null;
            try
            {
                mutex = new Mutex(false, global::Common.Applications.Console.ConsoleFileHelper.CONSOLE_MUTEX_NAME);
                mutex.WaitOne();
                log.Trace("Beginning mutex-ed code block");

                webClient.BaseAddress = ServiceFacade.Instance.Connection.GetUrl("/managers/PlatformConfiguration/viewarchive/");
                ConsoleResourceLoader loader = new ConsoleResourceLoader(webClient, fileExtractor, viewArchiveRetriever);
                // The archive and deployment folders are the same CONSOLE-INF\language folder
                // under the version folder, so the resource zip is downloaded and extracted in
                // place.
                loader.ArchiveDirectory = loader.DeploymentDirectory = Path.Combine(new string[] { ApplicationPaths.G1Assemblies.FullName, archive.name, archive.version, "CONSOLE-INF", loader.Culture.TwoLetterISOLanguageName });

                // LoadResources stores any failure in loader.Exception instead of throwing it, and
                // that property is not read here.
                loader.LoadResources(archive);
            }
            catch (System.Net.WebException ex)
            {
                log.ErrorFormat("Encountered an error during download of the resource files for {0}.\nException text: {1}", archive.name, ex);
            }
            finally
            {
                if (mutex != null)
                {
                    log.Trace("End mutex-ed code block");
                    mutex.ReleaseMutex();
                }
            }
        }

        private static void AddServerId(System.Collections.Specialized.NameValueCollection queryString, string serverId, bool isRemote)
        {
            // The key is removed only when it is present.
            if ((queryString != null) && (queryString.Count > 0) && (queryString.Keys.Cast<object>().Contains(ServerIdKey)))
            {
                queryString.Remove(ServerIdKey);
            }

            if (isRemote)
            {
                queryString.Add(ServerIdKey, Convert.ToString(serverId));
            }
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
            if (webClient != null)
            {
                // Setting the field to null makes a repeated Dispose call, or the finalizer
                // running later, a no-op.
                webClient.Dispose();
                webClient = null;
            }
        }

        /// <summary>
        /// Destructor calls dispose with disposing as false.
        /// </summary>
        ~ConsoleFileLoader()
        {
            Dispose(false);
        }
        #endregion
    }
}
