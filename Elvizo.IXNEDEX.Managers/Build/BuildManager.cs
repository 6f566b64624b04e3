namespace Elvizo.IXNEDEX.Managers.Build
{
    /// <summary>
    /// Manages the packaging of the application by name. Allows formatting for the traditional
    /// x.x.x.x version numbering format.
    /// </summary>
    public class BuildManager
    {
        private string versionNumber;
        private string buildNumber;
        private string buildMode;

        /// <summary>
        /// C-tor for the BuildManager.
        /// </summary>
        /// <returns>A new BuildManager.</returns>
        /// <param name="versionNumber">Complete version number in x.x.x.x format.</param>
        /// <param name="buildNumber">Build number of operational build.</param>
        /// <param name="buildMode">Description of the build mode.</param>
        public BuildManager(string versionNumber, string buildNumber, string buildMode)
        {
            // Values are stored as given, with no validation.
            this.versionNumber = versionNumber;
            this.buildNumber = buildNumber;
            this.buildMode = buildMode;
        }

        /// <summary>
        /// Access to the complete version number in x.x.x.x format.
        /// </summary>
        public string VersionNumber { get { return versionNumber; } }

        /// <summary>
        /// Access to the build number for operational builds.
        /// </summary>
        public string BuildNumber { get { return buildNumber; } }

        /// <summary>
        /// Access to the description of the build mode.
        /// </summary>
        public string BuildMode { get { return buildMode; } }
    }
}
