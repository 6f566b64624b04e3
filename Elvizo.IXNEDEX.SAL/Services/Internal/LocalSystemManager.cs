using System;
using System.Collections.Generic;
using System.Linq;
using Elvizo.IXNEDEX.SAL.AuthorizedServices;
using Elvizo.IXNEDEX.SAL.DataTypes;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
    /// <summary>
    /// Provides operations for retrieving and modifying configuration setttings for the local system component.
    /// </summary>
    internal class LocalSystemManager
    {
        /// <summary>
        /// The authorized system service.
        /// </summary>
        private readonly LocalSystemService service;

        #region constructors

        /// <summary>
        /// Creates a new instance of the <see cref="LocalSystemManager"/> class.
        /// </summary>
        public LocalSystemManager()
        {
            service = new LocalSystemService();
        }

        #endregion

        /// <summary>
        /// Returns the list of root directories
        /// </summary>
        /// <returns>The root directories.</returns>
        public IList<RootDirectory> GetRootDirectories()
        {
            // The conversion result is cast with "as", so a null service result or an unexpected
            // element type both yield null here.
            RootDirectory[] rootDirectories = ServiceFacade.Instance.ConvertArrayToOM(service.getLocalSystemRootDirectories(), typeof(RootDirectory)) as RootDirectory[];

            // Callers always get a list, empty rather than null, when nothing could be converted.
            if (rootDirectories != null)
            {
                return rootDirectories.ToList();
            }

            return new List<RootDirectory>();
        }

        /// <summary>
        /// Gets or sets a flag that indicates whether mounts are enabled.
        /// </summary>
        /// <remarks>
        /// Mounts are always read only.
        /// </remarks>
        /// <value>
        /// True if mounts are enabled; otherwise false.
        /// </value>
        public Boolean MountsEnabled
        {
            get { return service.isMountsEnabled(); }
            // The setter calls the service on every assignment; there is no local copy, so each
            // read goes back to the server.
            set { service.setMountsEnabled(value); }
        }
    }
}
