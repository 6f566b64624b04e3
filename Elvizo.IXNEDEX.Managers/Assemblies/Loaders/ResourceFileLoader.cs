using System;
using System.Globalization;
using System.IO;
using log4net;

namespace Elvizo.IXNEDEX.Managers.Assemblies.Loaders
{
    /// <summary>
    /// Base resource loader.  Clients are required to implement <see cref="GetServerFileName"/> to 
    /// return a file name on the server given a T object.
    /// </summary>
    /// <typeparam name="T">The object to be used to get information for the resource loading (instance of the class to be loaded).</typeparam>
    public abstract class ResourceFileLoader<T> where T:class
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(WebClient));

        /// <summary>
        /// The client component.
        /// </summary>
        protected readonly IWebClient client;
        /// <summary>
        /// The file extractor component.
        /// </summary>
        protected readonly IFileExtractor fileExtractor;

        /// <summary>
        /// Main constructor.
        /// </summary>
        /// <param name="client">Required collaborator that needs to be initialized.</param>
        /// <param name="fileExtractor">Required collaborator that needs to be initialized.</param>
        protected ResourceFileLoader(IWebClient client, IFileExtractor fileExtractor)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }
            if (fileExtractor == null)
            {
                throw new ArgumentNullException("fileExtractor");
            }

            this.client = client;
            this.fileExtractor = fileExtractor;

            // The culture is captured at construction, so later changes to CurrentUICulture do not
            // affect this loader. Set Culture to override it.
            Culture = CultureInfo.CurrentUICulture;
        }

        /// <summary>
        /// The local directory in which to archive the resource on the client.
        /// </summary>
        public string ArchiveDirectory { get; set; }

        /// <summary>
        /// The local directory to deploy the resources to on the client.
        /// </summary>
        public string DeploymentDirectory { get; set; }

        /// <summary>
        /// Culture to be used while deploying the resources.
        /// </summary>
        public CultureInfo Culture { get; set; }

        /// <summary>
        /// Client may retrieve an <see cref="Exception"/> which occured after <see cref="LoadResources"/> was called.
        /// </summary>
        public Exception Exception { get; protected set; }

        /// <summary>
        /// Download and extract the resource from the server.  The provided
        /// <see cref="ArchiveDirectory"/> property needs to be set prior to calling this method.  This method will
        /// download the resource file from the server (using <see cref="GetServerFileName"/>) to the local 
        /// <see cref="ArchiveDirectory"/>.  It will then extract the zip file to the <see cref="DeploymentDirectory"/>.
        /// </summary>
        /// <param name="t">T object.</param>
        /// <remarks>This method will set the <see paramref="Exception"/> property.</remarks>
        public void LoadResources(T t)
        {
            Exception = null;
            try
            {
                // Validation runs first so that missing settings fail before any network access.
                ValidateLoad(t);
                string serverFile = GetServerFileName(t);
                // The local file is ArchiveDirectory plus the server file name, e.g.
                // "C:\res\A-de".
                string localFile = GetLocalFilePath(t);

                DownloadResource(serverFile, localFile);
                fileExtractor.Extract(localFile, DeploymentDirectory);
            }
            catch (Exception ex)
            {
                // Every failure, validation included, lands here instead of being thrown.
                // Exception is cleared at the start of each load and set here on failure.
                Exception = ex;
            }
        }

        /// <summary>
        /// Method to validate.
        /// </summary>
        protected virtual void ValidateLoad(T t)
        {
            if (t == null)
            {
                throw new ArgumentNullException("t");
            }
            // Both directories are required. They may be the same folder, as the console loader
            // uses them.
            if (string.IsNullOrEmpty(ArchiveDirectory))
            {
                throw new InvalidOperationException("ArchiveDirectory not specified.");
            }
            if (string.IsNullOrEmpty(DeploymentDirectory))
            {
                throw new InvalidOperationException("DeploymentDirectory not specified.");
            }
            if (Culture == null)
            {
                throw new InvalidOperationException("Culture not specified.");
            }
        }

        /// <summary>
        /// Get the local file path on the client.  This can be overridden by clients.
        /// </summary>
        protected virtual string GetLocalFilePath(T t)
        {
            return Path.Combine(ArchiveDirectory, GetServerFileName(t));
        }

        /// <summary>
        /// Download the resource from the server to the client.  
        /// </summary>
        protected void DownloadResource(string serverFile, string localFile)
        {
            try
            {
                // The archive folder is created first, because downloading into a missing folder
                // fails.
                CreateDirectory(Path.GetDirectoryName(localFile));
                client.DownloadFile(serverFile, localFile);
            }
            catch (Exception ex)
            {
                log.Debug(ex.Message, ex);
                log.InfoFormat("Could not download the resource {0}.  It may not exist on the server.  The default resources will be used.", serverFile);
                // Logged and rethrown so that LoadResources records the failure in Exception.
                throw;
            }
        }

        private static void CreateDirectory(string directory)
        {
            // Nothing is created when the path has no directory part.
            if (!string.IsNullOrEmpty(directory) && 
                !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
        }

        /// <summary>
        /// Clients implement this to get the server file name.
        /// </summary>
        protected abstract string GetServerFileName(T t);
    }
}
