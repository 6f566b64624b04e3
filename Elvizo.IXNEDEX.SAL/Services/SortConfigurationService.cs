using System;

using log4net;

using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.SAL.Services.Internal;

namespace Elvizo.IXNEDEX.SAL.Services
{
	/// <summary>
	/// Summary description for SortConfigurationService.
	/// </summary>
	public class SortConfigurationService 
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(SortConfigurationService));

		private readonly ISortConfigurationManager manager;

        /// <summary>
        /// The constructor is marked obsolete to steer callers to the facade's shared instance.
        /// </summary>
        [Obsolete("This method should never be called directly.  Use ServiceFacade.Instance.SortConfigurationService instead.")]
        public SortConfigurationService()
		{
			manager = new SortConfigurationManager();
		}

		/// <summary>
		/// The manager can be supplied from outside, for example a test double; it is not checked
		/// for null.
		/// </summary>
		public SortConfigurationService(ISortConfigurationManager mgr)
		{
			manager = mgr;
		}

		/// <summary>
		/// Returns the sortConfigurtion from the server.
		/// </summary>
		/// <returns>Sort configuration</returns>
		public SortConfiguration GetSortConfiguration()
		{
			return manager.GetSortConfiguration();
		}

		/// <summary>
		/// Returns the sortConfigurtion Bounds from the server.
		/// </summary>
		/// <returns>Sort configurationbounds</returns>
		public SortConfigurationBounds GetSortConfigurationBounds()
		{
			return manager.GetSortConfigurationBounds();
		}
	}
}
