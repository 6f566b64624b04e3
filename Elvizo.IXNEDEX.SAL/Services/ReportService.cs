/*
 * Retrieves the system report configuration and the list of report template descriptors through a
 * ReportManager created in the constructor. Either failure is converted into a
 * ReportServiceException, with the original kept as inner exception. Only the configuration lookup
 * also logs the failure's message at error level before rethrowing.
 */
using System;

using log4net;

using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.SAL.Services.Internal;

namespace Elvizo.IXNEDEX.SAL.Services
{
	/// <summary>
	/// Summary description for ReportService.
	/// </summary>
	public class ReportService : IReportService
	{
		#region private members
		private static readonly ILog log = LogManager.GetLogger(typeof(ReportService));
		private ReportManager reportManager;
		#endregion private members

		#region Public functions
		public ReportService()
		{
			this.reportManager = new ReportManager();
		}

        public ReportConfiguration getSystemReportConfiguration()
		{
			// ret starts as null but is returned only after a successful call, because the catch
			// block always throws.
			ReportConfiguration ret = null;

			try
			{
				ret = reportManager.getSystemReportConfiguration();

			}

			catch (Exception e)
			{
				log.Error(e.Message);
                throw new ReportServiceException(e);
			}
            
			return ret;
        }

        public ReportTemplateDescriptor[] listAllReportTemplateDescriptors()
        {
            // As above, ret is reached only on success; any failure leaves through the catch
            // block.
            ReportTemplateDescriptor[] ret = null;

			try
			{
				ret = reportManager.listAllReportTemplateDescriptors();

			}

			catch (Exception e)
			{
                throw new ReportServiceException(e);
			}
            
			return ret;
		}

		#endregion
	}

	/// <summary>
	/// Generic type of Exception for the ReportService.
	/// </summary>
	public class ReportServiceException : ApplicationException
	{
		public ReportServiceException()
		{}

		public ReportServiceException(string message) : base(message)
		{}

		public ReportServiceException(string message, Exception InnerException) : base(message, InnerException)
		{}

		public ReportServiceException(Exception e) : base(e.Message, e)
		{}
	}
}
