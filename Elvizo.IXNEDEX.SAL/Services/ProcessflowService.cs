/*
 * Fronts process-flow operations by delegating to one ProcessflowManager created in the
 * constructor. These cover definition editing, check-in and check-out, submission and stopping,
 * status queries, import and export, validation and exposure. The class also implements
 * IFlowManager, whose Update accepts only ProcessFlowDefinition instances. Methods up to
 * DeleteProcessFlow let manager exceptions pass through unchanged. From RemoveProcessFlowStatus
 * onward, any exception is wrapped in ProcessflowServiceException with the original kept as inner
 * exception. Snapshots are memoised per process ID.
 */
using System;
using System.Collections.Generic;

using log4net;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Serialization;

using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.SAL.Services.Internal;
using Spring.Caching;

namespace Elvizo.IXNEDEX.SAL.Services
{
	/// <summary>
	/// Summary description for ProcessFlowService.
	/// </summary>
	public class ProcessflowService : IProcessflowService, IFlowManager
	{
		#region constants
		/// <summary>
		/// Used only by GetActivityDescriptors, for its timing messages.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(typeof(ProcessflowService));
		#endregion constants

		#region private members
		/// <summary>
		/// Assigned once in the constructor; every public method delegates to it.
		/// </summary>
		private readonly ProcessflowManager processflowManager;
		#endregion private members

		#region constructor

		public ProcessflowService()
		{
			processflowManager = new ProcessflowManager();
		}

		#endregion

		#region public methods

        /// <summary>
        /// Not wrapped: exceptions from the manager reach the caller with their own type.
        /// </summary>
        public void AddDefinition(ProcessFlowDefinition processDefinition)
		{
            processflowManager.AddDefinition(processDefinition);
		}

        public void UpdateDefinition(ProcessFlowDefinition processDefinition)
        {
            processflowManager.UpdateDefinition(processDefinition);
        }

        /// <summary>
        /// The type check runs before the cast, so a wrong definition type fails with an
        /// ArgumentException naming the parameter rather than an InvalidCastException. A null
        /// definition also fails the check, because is returns false for null.
        /// </summary>
        public void Update(IFlowDefinition definition)
        {
            if (!(definition is ProcessFlowDefinition))
                throw new ArgumentException("Definition must be a ProcessFlowDefinition", "definition");

            UpdateDefinition((ProcessFlowDefinition)definition);
        }

        /// <summary>
        /// Passes through without wrapping, like the other lookups before RemoveProcessFlowStatus.
        /// </summary>
        public ProcessFlowDefinition GetDefinition(string processId)
        {
            return processflowManager.GetDefinition(processId);
        }

        public ProcessFlowDescriptor[] GetDescriptors()
        {
            return processflowManager.GetDescriptors();
        }

        public ProcessFlowDescriptor GetDescriptor(string ID)
        {
            return processflowManager.GetDescriptor(ID);
        }

        public string GetExecutionState(string processId)
        {
            return processflowManager.GetExecutionState(processId);
        }

        public void CheckIn(string processId)
        {
            processflowManager.CheckIn(processId);
        }

        /// <summary>
        /// CheckOut returns the definition while CheckIn takes only the ID. This class keeps no
        /// check-out state between the two calls.
        /// </summary>
        public ProcessFlowDefinition CheckOut(string processId)
        {
            return processflowManager.CheckOut(processId);
        }

        public bool ProcessFlowExists(string processId)
        {
            return processflowManager.ProcessFlowExists(processId);
        }

        /// <summary>
        /// Copies the manager's descriptors into a new List. The two debug messages bracket the
        /// call with Environment.TickCount values in milliseconds, so readings of 1050 and 1230
        /// mean 180 ms elapsed. A null array from the manager makes the List constructor throw
        /// ArgumentNullException.
        /// </summary>
        public List<ActivityDescriptor> GetActivityDescriptors()
        {
            log.DebugFormat("GetActivityDescriptors started at {0}", Environment.TickCount);
            List<ActivityDescriptor> list = new List<ActivityDescriptor>(processflowManager.GetActivityDescriptors());
            log.DebugFormat("GetActivityDescriptors completed at {0}", Environment.TickCount);
            return list;
        }

        public FileResource[] GetFileResources(string processId)
        {
            return processflowManager.GetFileResources(processId);
        }

        /// <summary>
        /// Still in the unwrapped group, so deletion failures keep their original type.
        /// </summary>
        public void DeleteProcessFlow(string processId)
           {
               this.processflowManager.DeleteProcessFlow(processId);
           }

        /// <summary>
        /// From here on, every method wraps manager failures in ProcessflowServiceException.
        /// </summary>
        public void RemoveProcessFlowStatus(string processId)
        {
            try
            {
                processflowManager.RemoveProcessFlowStatus(processId);
            }
            catch (Exception e)
            {
                throw new ProcessflowServiceException(e);
            }
        }

        /// <summary>
        /// Returns the proxy's submit-info type directly rather than a SAL data type.
        /// </summary>
        public Elvizo.IXNEDEX.WebServiceProxies.Processflow.ProcessFlowSubmitInfo SubmitProcessFlow(ProcessFlowDefinition definition)
        {
            try
            {
                return processflowManager.SubmitProcessFlow(definition);
            }
            catch (Exception e)
            {
                throw new ProcessflowServiceException(e);
            }
        }

		public void StopProcessFlow(string processId)
		{
			try
			{
				processflowManager.StopProcessFlow(processId);
			}
			catch(Exception e)
			{
				throw new ProcessflowServiceException(e);
			}
		}

		public ProcessFlowStatus[] ListProcessFlowStatus(WebServiceQuery query)
		{
			try
			{
                
				return processflowManager.ListProcessFlowStatus(query);
			}
			catch(Exception e)
			{
				throw new ProcessflowServiceException(e);
			}
		}

		/// <summary>
		/// start and count go to the manager unchanged, with no range checks here.
		/// GetProcessFlowStatusCount gives the total for the same query.
		/// </summary>
		public ProcessFlowStatus[] ListProcessFlowStatusByPage(WebServiceQuery query, long start, long count)
		{
			try
			{
                
				return processflowManager.ListProcessFlowStatusByPage(query, start, count);
			}
			catch(Exception e)
			{
				throw new ProcessflowServiceException(e);
			}
		}

        public long GetProcessFlowStatusCount(WebServiceQuery query)
        {
            try
            {

                return processflowManager.GetProcessFlowStatusCount(query);
            }
            catch (Exception e)
            {
                throw new ProcessflowServiceException(e);
            }
        }

		/// <summary>
		/// Returns the manager's validation results for the definition. An exception raised during
		/// validation is wrapped rather than reported inside those results.
		/// </summary>
		public ValidationResults ValidateProcessFlowDefinition(ProcessFlowDefinition processFlowDefinition)
		{
			try
			{
				return processflowManager.ValidateProcessFlowDefinition(processFlowDefinition);
			}
			catch(Exception e)
			{
				throw new ProcessflowServiceException(e);
			}
		}

        public Notification PreviewNotification(NotificationDefinition definition)
        {
            try
            {
                return processflowManager.PreviewNotification(definition);
            }
            catch (Exception e)
            {
                throw new ProcessflowServiceException(e);
            }
        }

        /// <summary>
        /// overwrite is passed through unchanged; handling of an existing flow is left to the
        /// manager.
        /// </summary>
        public ProcessFlowDefinition ImportProcessFlow(string processFlowXML, bool overwrite)
		{
			try
			{
				return processflowManager.ImportProcessFlow(processFlowXML, overwrite);
			}
			catch(Exception e)
			{
				throw new ProcessflowServiceException(e);
			}
		}

        /// <summary>
        /// Exports from a definition object held in memory. The two methods that follow export by
        /// flow ID and by version ID.
        /// </summary>
        public string ExportProcessFlow(ProcessFlowDefinition processFlowDefinition)
        {
            try
            {
                return processflowManager.ExportProcessFlow(processFlowDefinition);
            }
            catch (Exception e)
            {
                throw new ProcessflowServiceException(e);
            }
        }

        public string ExportProcessFlowByID(string processFlowID)
        {
            try
            {
                return processflowManager.ExportProcessFlowByID(processFlowID);
            }
            catch (Exception e)
            {
                throw new ProcessflowServiceException(e);
            }
        }

        /// <summary>
        /// Takes a version ID rather than a process ID, matching the ID that Expose takes.
        /// </summary>
        public string ExportByVersionID(string versionId)
        {
            try
            {
                return processflowManager.ExportByVersionID(versionId);
            }
            catch (Exception e)
            {
                throw new ProcessflowServiceException(e);
            }
        }

        /// <summary>
        /// Cached per process ID with no expiry set here. For example, process "p1" uses the key
        /// "ProcessflowService.GetSnapshot processId=p1".
        /// </summary>
        [CacheResult("InMemoryCache", "'ProcessflowService.GetSnapshot processId=' + #processId")]
        public ProcessFlowDefinition GetSnapshot(string processId)
        {
            try
            {
                return processflowManager.GetSnapshot(processId);
            }
            catch (Exception e)
            {
                throw new ProcessflowServiceException(e);
            }
        }

        public bool IsExposed(string flowId)
        {
            try
            {
                return processflowManager.IsExposed(flowId);
            }
            catch (Exception e)
            {
                throw new ProcessflowServiceException(e);
            }
        }

        /// <summary>
        /// Expose takes a version ID and returns validation results, while IsExposed and UnExpose
        /// take a flow ID.
        /// </summary>
        public ValidationResults Expose(string versionId)
        {
            try
            {
                return processflowManager.Expose(versionId);
            }
            catch (Exception e)
            {
                throw new ProcessflowServiceException(e);
            }
        }

        public void UnExpose(string flowId)
        {
            try
            {
                processflowManager.UnExpose(flowId);
            }
            catch (Exception e)
            {
                throw new ProcessflowServiceException(e);
            }
        }
		#endregion
	}

	/// <summary>
	/// Generic type of Exception for the ProcessflowService.
	/// </summary>
	public class ProcessflowServiceException : ApplicationException
	{
		public ProcessflowServiceException()
		{}

		public ProcessflowServiceException(string message) : base(message)
		{}

		public ProcessflowServiceException(string message, Exception InnerException) : base(message, InnerException)
		{}

		/// <summary>
		/// e.Message is read before the base call, so a null argument throws
		/// NullReferenceException.
		/// </summary>
		public ProcessflowServiceException(Exception e) : base(e.Message, e)
		{}
	}
}
