using System;
using System.Collections.Generic;
using Elvizo.IXNEDEX.SAL.AuthorizedServices;
using Elvizo.IXNEDEX.SAL.DataTypes;
using log4net;
using log4net.Config;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
    /// <summary>
    /// Provides operations for <see cref="Job">jobs</see>.
    /// </summary>
    internal class JobManager
    {
        /// <summary>
        /// The authorized job service.
        /// </summary>
        private JobService service;

        /// <summary>
        /// Creates a new instance of the <see cref="JobManager"/> class.
        /// </summary>
        public JobManager()
        {
            // Each JobManager owns its own proxy instance.
            service = new JobService();
        }

        /// <summary>
        /// Logger for the JobManager.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(JobManager));

        #region Job Operations

        /// <summary>
        /// Removes a job from the system.
        /// </summary>
        /// <param name="arg0">The id of the job to remove.</param>
        public void removeJob(string arg0)
        {
            service.removeJob(arg0);
        }

        /// <summary>
        /// Start a job based on job number.
        /// </summary>
        /// <param name="arg0">arg0</param>
        /// <returns>A job submit information object containing jobID, dataflowId, lastRun that indicates the time when the job was ran.</returns>
        public JobSubmitInfo startJob(string arg0)
        {
			object rtn = service.startJob(arg0);
            return ServiceFacade.Instance.ConvertToOM(rtn) as JobSubmitInfo;
        }

        /// <summary>
        /// Submit a job with its dataflow definition.  The user will pass the job name and args along with the dataflow definition.
        /// </summary>
        /// <param name="arg0">The dataflow to execute as a job.</param>
        /// <returns>A job submit information object containing jobID, dataflowId, lastRun that indicates the time when the job was ran.</returns>
        public JobSubmitInfo submitJob(DataflowDefinition arg0)
        {
            // The service result is kept as object until ConvertToOM maps it to JobSubmitInfo.
            object rtn = service.submitJob(ServiceFacade.Instance.ConvertToWS(arg0, "Elvizo.IXNEDEX.WebServiceProxies.Job") as WebServiceProxies.Job.DataflowDefinition);
            return ServiceFacade.Instance.ConvertToOM(rtn) as JobSubmitInfo ;
        }

        /// <summary>
        /// Pauses the specified job, where the job is identified by name .
        /// </summary>
        /// <param name="jobID">The job id to pause.</param>
        /// <param name="jobName">(Optional) Name of the job to pause.</param>
        public void pauseJob(string jobID, string jobName)
        {
            // The job name is optional and is forwarded as given, including null.
            service.pauseJob(jobID, jobName);            
        }

        /// <summary>
        /// Resumes a job, where the job is identified by name.
        /// </summary>
        /// <param name="jobID">The jobID to resume.</param>
        /// <param name="jobName">(Optional) Name of the job to resume.</param>
        public void resumeJob(string jobID, string jobName)
        {
            service.resumeJob(jobID, jobName);
        }

        /// <summary>
        /// Cancels a job, where the job is identified by job name.
        /// </summary>
        /// <param name="jobID">The jobID to cancel.</param>
        /// <param name="jobName">(Optional) Name of the job to cancel.</param>
        public void cancelJob(string jobID, string jobName)
        {
            service.cancelJob(jobID, jobName);
        }
        #endregion

        #region Job Query Methods

        /// <summary>
        /// List jobs with WebServiceQuery.
        /// </summary>
        /// <param name="arg0">arg0</param>
        /// <returns>an array of jobs</returns>
        public JobResult[] listJobs(WebServiceQuery arg0)
        {
            // A failed conversion is only logged at debug level; the null query still goes to the
            // service.
            WebServiceProxies.Job.WebServiceQuery webServiceQuery = ServiceFacade.Instance.ConvertToWS(arg0, "Elvizo.IXNEDEX.WebServiceProxies.Job") as WebServiceProxies.Job.WebServiceQuery;
            if(webServiceQuery == null)
            {
                log.Debug("webServiceQuery came back null!");
            }
            // The service decides how a null query is handled.
            return ServiceFacade.Instance.ConvertArrayToOM(service.listJobs(webServiceQuery), typeof(JobResult))
                    as JobResult[];
        }


        /// <summary>
        /// Searches for jobs by iterating across the available providers.
        /// </summary>
        /// <param name="arg0">The job query to be performed.</param>
        /// <param name="start">The starting offset for the first record in the result set.</param>
        /// <param name="count">The maximum number of records to be retrieved.</param>
        /// <returns>
        /// An array of jobs that match query filters
        /// </returns>
        public JobResult[] getJobsByPage(WebServiceQuery arg0, long start, long count)
        {
            // Start and count are forwarded unchanged, with no range check here.
            WebServiceProxies.Job.WebServiceQuery webServiceQuery = ServiceFacade.Instance.ConvertToWS(arg0, "Elvizo.IXNEDEX.WebServiceProxies.Job") as WebServiceProxies.Job.WebServiceQuery;
            if (webServiceQuery == null)
            {
                log.Debug("webServiceQuery came back null!");
            }
            return ServiceFacade.Instance.ConvertArrayToOM(service.getJobsByPage(webServiceQuery, start, count), typeof(JobResult))
                    as JobResult[];
        }

        /// <summary>
        /// Gets total of jobs for the paging specified by the parameter webServiceQuery.
        /// </summary>
        /// <param name="arg0">arg0</param>
        /// <returns>total used for paging.</returns>
        public long getTotal(WebServiceQuery arg0)
        {
            // Use the same query as getJobsByPage so the total matches the paged results.
            WebServiceProxies.Job.WebServiceQuery webServiceQuery = ServiceFacade.Instance.ConvertToWS(arg0, "Elvizo.IXNEDEX.WebServiceProxies.Job") as WebServiceProxies.Job.WebServiceQuery;
            if (webServiceQuery == null)
            {
                log.Debug("webServiceQuery came back null!");
            }
            return service.getTotalCount(webServiceQuery);
        }

        /// <summary>
        /// List the Maximum number of malformed records.
        /// </summary>
        /// <returns>Maximum number of malformed records available</returns>
        public long getMaximumMalformedRecords()
        {
             // Returned directly from the service with no conversion.
             return  service.getMaximumMalformedRecords();
        }
        
        /// <summary>
        /// Gets the job dataflow.
        /// </summary>
        /// <param name="arg0">The job id</param>
        /// <returns>The job dataflow</returns>
        public DataflowDefinition getJobSnapshot(string arg0)
        {
            return ServiceFacade.Instance.ConvertToOM(service.getJobSnapshot(arg0))
                as DataflowDefinition;
        }
        #endregion

        /// <summary>
        /// Generate a preview notification for the corresponding transport, based on the <see cref="NotificationDefinition"/> provided.
        /// The <see cref="NotificationDefinition"/> will then be used to generate the <see cref="Notification"/>.
        /// </summary>
        /// <param name="definition">The definition to use for the notification to be previewed</param>
        /// <returns>The generated notification</returns>
        public Notification previewNotification(NotificationDefinition definition)
        {
            // The definition is converted to the Job proxy type, sent to the service, and the
            // result converted back; either conversion can yield null.
            return ServiceFacade.Instance.ConvertToOM(
                service.previewNotification(
                    ServiceFacade.Instance.ConvertToWS(definition, "Elvizo.IXNEDEX.WebServiceProxies.Job") as WebServiceProxies.Job.NotificationDefinition))
                   as Notification;
        }

        /// <summary>
        /// Adds a comment to a specific job.
        /// </summary>
        /// <param name="jobId">The job to add the comment to.</param>
        /// <param name="comment">The comment to add.</param>
        public void addCommentToJob(String jobId, String comment)
        {
            service.addCommentToJob(jobId, comment);
        }

        /// <summary>
        /// Gets the status of a specific job
        /// </summary>
        /// <param name="jobId">The job to check status of.</param>
        /// <returns>The job status.</returns>
        public string getJobStatus(string jobId)
        {
            // Returns the raw execution state string from the service.
            return service.getExecutionState(jobId);
        }

        /// <summary>
        /// Gets a specific job.
        /// </summary>
        /// <param name="jobId">The id of the job to retrieve.</param>
        /// <returns>The job result.</returns>
        public JobResult getJob(string jobId)
        {
            // Returns null if the conversion does not yield a JobResult.
            return ServiceFacade.Instance.ConvertToOM(service.getJob(jobId))
                as JobResult;
        }

    }

}
