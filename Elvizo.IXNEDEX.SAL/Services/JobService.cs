/*
 * Wraps job operations around a JobManager built in the constructor: submit, start, pause, resume,
 * cancel, remove, listing, paging, status and comments. It also tracks a data server through a
 * DataServerDiscovery that only arrives via its setter. Every JobManager call is wrapped, so any
 * exception surfaces as JobServiceException, reusing the original message and keeping the original
 * as inner exception. Listing methods copy the manager's arrays into JobResultCollection objects,
 * and job snapshots are memoised per job ID in the in-memory cache.
 */
using System;
using System.Xml.Serialization;

using log4net;

using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.SAL.Services.Internal;
using Spring.Caching;

namespace Elvizo.IXNEDEX.SAL.Services
{
	/// <summary>
	/// Summary description for JobService.
	/// </summary>
	public class JobService : IJobService
	{
		#region Constants

		private readonly Internal.JobManager jobManager;
		private static readonly ILog log = LogManager.GetLogger(typeof(JobService));
		
		#endregion

		#region member variables

        /// <summary>
        /// Null until the DataServerDiscovery setter runs. IsDataServerValid treats null as having
        /// no usable data server.
        /// </summary>
        private DataServerDiscovery dataServerDiscovery;

		#endregion

		#region properties

		/// <summary>
		/// Returns the discovery's ID only when a discovery is set and reports itself available.
		/// Otherwise it returns string.Empty.
		/// </summary>
		public string DataServerID
		{
			get
			{
				if (IsDataServerValid())
				{
					return this.dataServerDiscovery.DataServerID;
				}
				else
				{
					return string.Empty;
				}
			}
		}
		
		/// <summary>
		/// Unlike DataServerID, this getter does not consult IsDataServerValid, so it can return
		/// null or an unavailable discovery.
		/// </summary>
		public IDataServer DataServer
		{
			get
			{
				return this.dataServerDiscovery;
			}
		}

		/// <summary>
		/// Write-only, and the only place the discovery field is assigned. Callers read it back as
		/// IDataServer through DataServer.
		/// </summary>
		public DataServerDiscovery DataServerDiscovery
		{
			set
			{
				this.dataServerDiscovery = value;
			}
		}

		#endregion

		#region public methods

		public JobService()
		{
			jobManager = new Internal.JobManager();
		}
		
		/// <summary>
		/// The null test must come first, because it guards the IsAvailable access that follows.
		/// </summary>
		public bool IsDataServerValid()
		{
			return (this.dataServerDiscovery != null && this.dataServerDiscovery.IsAvailable);
		}

		public void CancelJob(string jobID, string jobName)
		{
			try
			{
				jobManager.cancelJob(jobID, jobName);

			}
			catch (Exception e)
			{
			    log.DebugFormat("Job cancelled '{0}'", jobID);
				// The original exception becomes the inner exception, so its stack trace survives
				// the wrapping.
				throw new JobServiceException(e);
			}
		}

		/// <summary>
		/// Return all jobs on a DataServer
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
        public JobResultCollection listJobs(WebServiceQuery query)
		{
			try
			{
                JobResult[] jobResults = jobManager.listJobs(query);
                return ConvertToCollection(jobResults);
			}
			catch(Exception e)
			{
				throw new JobServiceException(e);
			}
		}

        /// <summary>
        /// Copies the results in array order, so an empty array yields an empty collection. A null
        /// array makes foreach throw NullReferenceException, which the calling methods' catch
        /// blocks turn into JobServiceException.
        /// </summary>
        private Elvizo.IXNEDEX.SAL.DataTypes.JobResultCollection ConvertToCollection(Elvizo.IXNEDEX.SAL.DataTypes.JobResult[] jobResults)
        {
            Elvizo.IXNEDEX.SAL.DataTypes.JobResultCollection jobResultCollection =
                new Elvizo.IXNEDEX.SAL.DataTypes.JobResultCollection();

            foreach (Elvizo.IXNEDEX.SAL.DataTypes.JobResult result in jobResults)
            {
                jobResultCollection.Add(result);
            }

            return jobResultCollection;
        }

        /// <summary>
        /// start and count go to the manager unchanged; no range checks are made here.
        /// </summary>
        public JobResultCollection getJobsByPage(WebServiceQuery query, long start, long count)
        {
            try
            {
                JobResult[] jobResults = this.jobManager.getJobsByPage(query, start, count);
                return ConvertToCollection(jobResults);
            }
            catch (Exception e)
            {
                throw new JobServiceException(e);
            }
        }


		/// <summary>
		/// Returns the manager's count for the same query shape used by listJobs and getJobsByPage.
		/// </summary>
		public long getTotal(WebServiceQuery query)
        {
            try
            {
                return jobManager.getTotal(query);
            }
            catch (Exception e)
            {
                throw new JobServiceException(e);
            }
        }

		public void PauseJob(string jobID, string jobName)
		{
			try
			{
                jobManager.pauseJob(jobID, jobName);
			}
			catch(Exception e)
			{
				throw new JobServiceException(e);
			}
		}

		public void RemoveJob(string jobID)
		{
			try
			{
                jobManager.removeJob(jobID);
			}
			catch(Exception e)
			{
				throw new JobServiceException(e);
			}
		}

		public void ResumeJob(string jobID, string jobName)
		{
			try
			{
                jobManager.resumeJob(jobID, jobName);
			}
			catch(Exception e)
			{
				throw new JobServiceException(e);
			}
		}

		/// <summary>
		/// The single string argument is handed to the manager as is. The returned JobSubmitInfo
		/// comes straight from the manager.
		/// </summary>
		public JobSubmitInfo StartJob(string arg0)
		{
			try
			{
                return jobManager.startJob(arg0);
			}
			catch(Exception e)
			{
				throw new JobServiceException(e);
			}
		}

        public JobSubmitInfo SubmitJob(DataflowDefinition dataflowDefinition)
		{
			try
			{
                return jobManager.submitJob(dataflowDefinition);
			}
			catch(Exception e)
			{
				throw new JobServiceException(e);
			}
		}

        /// <summary>
        /// Cached per job ID with no expiry set here. For example, job "42" uses the key
        /// "JobService.GetJobSnapshot jobID=42", and repeat calls skip the manager while that entry
        /// remains.
        /// </summary>
        [CacheResult("InMemoryCache", "'JobService.GetJobSnapshot jobID=' + #jobID")]
        public DataflowDefinition GetJobSnapshot(string jobID)
        {
            try
            {
                return jobManager.getJobSnapshot(jobID);
            }
            catch (Exception e)
            {
                throw new JobServiceException(e);
            }
        }

		public long GetMaximumMalformedRecords()
		{
		    try
		    {
		        return jobManager.getMaximumMalformedRecords();
		    }
		    catch(Exception e)
		    {
		        throw new JobServiceException(e);
		    }
		}

        /// <summary>
        /// Returns the manager's preview for the definition; failures are wrapped like every other
        /// job call.
        /// </summary>
        public Notification PreviewNotification(NotificationDefinition definition)
        {
            try
            {
                return jobManager.previewNotification(definition);
            }
            catch(Exception e)
            {
                throw new JobServiceException(e);
            }
        }

        public void AddCommentToJob(string jobId, string comment)
        {
            try
            {
                jobManager.addCommentToJob(jobId, comment);
            }
            catch (Exception e)
            {
                throw new JobServiceException(e);
            }
        }

        public string GetJobStatus(string jobId)
        {
            try
            {
                return jobManager.getJobStatus(jobId);
            }
            catch (Exception e)
            {
                throw new JobServiceException(e);
            }
        }

        public JobResult GetJob(string jobId)
        {
            try
            {
                return jobManager.getJob(jobId);
            }
            catch(Exception e)
            {
                throw new JobServiceException(e);
            }
        }

		#endregion
	}

	/// <summary>
	/// Generic type of Exception for the JobService.
	/// </summary>
	[Serializable]
	public class JobServiceException : ApplicationException
	{
		public JobServiceException()
		{}

		public JobServiceException(string message) : base(message)
		{}

		public JobServiceException(string message, Exception InnerException) : base(message, InnerException)
		{}

		/// <summary>
		/// Reads e.Message before calling the base constructor, so a null argument raises
		/// NullReferenceException instead of building the wrapper.
		/// </summary>
		public JobServiceException(Exception e) : base(e.Message, e)
		{}
	}
}
