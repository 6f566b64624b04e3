/*
 * Reports whether SMTP is configured by calling NotificationManager.isEnabled with the argument
 * "1". Any failure is logged as a warning and treated as false. Whatever the answer, success or
 * failure, it is cached under one constant key.
 */
using log4net;
using Elvizo.IXNEDEX.SAL.Services.Internal;
using Elvizo.IXNEDEX.SAL.DataTypes;
using Spring.Caching;

namespace Elvizo.IXNEDEX.SAL.Services
{
	/// <summary>
	/// Summary description for NotificationService.
	/// </summary>
	public class NotificationService : INotificationService
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(ReportService));
		private readonly NotificationManager manager;

		public NotificationService()
		{
			this.manager = new NotificationManager();
		}

		[CacheResult("InMemoryCache", "'NotificationService.IsSmtpConfigured'")]
		public bool IsSmtpConfigured()
		{
			// Starts false so that the catch path returns false.
			bool result = false;

			try
			{
				result = manager.isEnabled("1");
			}
			catch (System.Exception e)
			{
				log.Warn(e.Message);
			}

			return result;
		}
	}
}
