/*
 * Loads stage descriptors from a StageManager created in the constructor and copies them, in
 * order, into a StageDescriptorCollection. Initialize forwards to the manager separately from
 * construction. Any failure while fetching or copying becomes a StageServiceException with the
 * original as inner exception. The completion debug message is written in the finally block
 * whether or not the load succeeds.
 */
using System;
using System.Diagnostics;
using System.Transactions;
using System.Security.Principal;

using log4net;


using Elvizo.IXNEDEX.SAL.Services.Internal;
using Elvizo.IXNEDEX.SAL.DataTypes;



namespace Elvizo.IXNEDEX.SAL.Services
{
	/// <summary>
	/// Provides the stage descriptors available from the server.
	/// </summary>
	public class StageService : IStageService
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(StageService));

		#region private members

		private StageManager stageManager;

        #endregion

		#region constructors
		public StageService()
		{
			this.stageManager = new StageManager();
		}
		#endregion

        public void Initialize()
        {
            stageManager.Initialize();
        }

		public StageDescriptorCollection GetStageDescriptors()
		{
			log.Debug("GetStageDescriptors started");

			try
			{
				StageDescriptor[] stageDescriptors = stageManager.getStageDescriptors();
				StageDescriptorCollection stageDescriptorCollection = new StageDescriptorCollection();

				// A null array makes this loop throw NullReferenceException, which the catch
				// wraps. An empty array gives an empty collection.
				foreach (StageDescriptor descriptor in stageDescriptors)
				{
					stageDescriptorCollection.Add(descriptor);
				}

				return stageDescriptorCollection;
			}
			catch (Exception e)
			{
				throw new StageServiceException(e);
			}
			finally
			{
				log.Debug("GetStageDescriptors completed");
			}
		}
    }

	/// <summary>
	/// Represents stage service errors.
	/// </summary>
	[Serializable]
	public class StageServiceException : ApplicationException
	{
		public StageServiceException()
		{}

		public StageServiceException(string message) : base(message)
		{}

		public StageServiceException(string message, Exception InnerException) : base(message, InnerException)
		{}

		public StageServiceException(Exception e) : base(e.Message, e)
		{}
	}
}
