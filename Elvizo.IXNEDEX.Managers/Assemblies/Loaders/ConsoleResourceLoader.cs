/*
 * Loads the language resource archive that belongs to a view archive. The server file name is the
 * archive name, a hyphen and the language code, with no extension. Validation also requires that
 * exact name to appear in the retriever's list of view resource archives. Because the base
 * LoadResources catches everything, a missing archive ends up in the Exception property rather
 * than propagating.
 */
using System;
using Elvizo.IXNEDEX.SAL.DataTypes;
using log4net;

namespace Elvizo.IXNEDEX.Managers.Assemblies.Loaders
{
    /// <summary>
    /// Loader of console resources.
    /// </summary>
    public class ConsoleResourceLoader : ResourceFileLoader<ViewArchive>
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ConsoleResourceLoader));

        private readonly Common.Applications.Console.IViewArchiveRetriever viewArchiveRetriever;

        /// <summary>
        /// Constructor initializes required objects.
        /// </summary>
        public ConsoleResourceLoader(IWebClient client, IFileExtractor fileExtractor, Common.Applications.Console.IViewArchiveRetriever viewArchiveRetriever) 
            : base(client, fileExtractor)
        {
            if (viewArchiveRetriever == null)
            {
                throw new ArgumentNullException("viewArchiveRetriever");
            }

            this.viewArchiveRetriever = viewArchiveRetriever;
        }

        protected override string GetServerFileName(ViewArchive archive)
        {
            // For example, archive "plan" under an English culture gives "plan-en".
            return string.Format("{0}-{1}", archive.name, Culture.TwoLetterISOLanguageName);
        }

        protected override void ValidateLoad(ViewArchive viewArchive)
        {
            // The base checks run first, so a null archive is rejected before GetServerFileName
            // reads its name.
            base.ValidateLoad(viewArchive);

            // Validate that the resource archive exists first.  Otherwise, skip.
            string serverResourceArchive = GetServerFileName(viewArchive);

            // The match is exact and case-sensitive on the name.
            if (!viewArchiveRetriever.ViewResourceArchives.Exists(delegate(ViewArchive v) { return v.name == serverResourceArchive; }))
            {
                log.DebugFormat("The resource archive {0} does not exist on the server.  Skipping resource archive download.", serverResourceArchive);
                throw new InvalidOperationException(string.Format("Resource {0} not found.", serverResourceArchive));
            }
        }
    }
}
