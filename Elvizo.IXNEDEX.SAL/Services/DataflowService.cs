/*
 * Gives callers one object for working with dataflows, built on a DataflowManager that each
 * instance creates for itself. The methods in the first region hand calls straight through, so the
 * manager's exceptions reach the caller unchanged. Most methods in the second region catch any
 * exception and rethrow it as a DataflowServiceException that carries the original's message and
 * holds the original as its inner exception. GetDataflowDescriptors also filters the manager's
 * list, and the IFlowDefinition overload of Update checks its argument's type first.
 */
using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.SAL.Services.Internal;
using System;
using Spring.Caching;

namespace Elvizo.IXNEDEX.SAL.Services
{
	public class DataflowService : IDataflowService, IFlowManager
	{
        /// <summary>
        /// Descriptors whose Type equals this value are dropped by GetDataflowDescriptors; if the
        /// manager returns Types 1, 3 and 2, only the entries with 1 and 2 reach the caller.
        /// </summary>
        private const int DATAFLOW_TYPE_CHILD = 3;
        /// <summary>
        /// Set once in the constructor, and every operation in this class goes through it.
        /// </summary>
        private readonly DataflowManager dataflowManager;

		public DataflowService()
		{
			dataflowManager = new DataflowManager();
		}
		#region DataflowManager delegates

        public void AddDataflow(DataflowDefinition dataflowDefinition)
        {
			dataflowManager.addDataflow(dataflowDefinition);
        }
        
		public string BuildFullAssemblyName(string path, string name)
        {
			return dataflowManager.BuildFullAssemblyName(path, name);
        }
        
		public void CheckIn(string dataflowID)
        {
			dataflowManager.checkIn(dataflowID);
        }
        
		public DataflowDefinition CheckOut(string dataflowID)
        {
			return dataflowManager.checkOut(dataflowID);
        }
        
		public bool DataflowExists(string dataflowID)
        {
			return dataflowManager.dataflowExists(dataflowID);
        }
        
		public void DeleteDataflow(string dataflowID)
        {
			dataflowManager.deleteDataflow(dataflowID);
        }
        
		public string ExportDataflow(DataflowDefinition dataflowDefinition)
        {
			return dataflowManager.exportDataflow(dataflowDefinition);
        }

        public string ExportByVersionID(string versionId)
        {
            return dataflowManager.exportDataflowByVersionId(versionId);
        }
        
		public string ExportDataflowByID(string dataflowID)
        {
			return dataflowManager.exportDataflowByID(dataflowID);
        }

        public bool IsExposed( string flowId ) 
        {
            return dataflowManager.isExposed( flowId );
		}

        public ValidationResults Expose( string versionId ) 
        {
            return dataflowManager.expose( versionId );
		}
        
        public void UnExpose( string flowId ) 
        {
            dataflowManager.unExpose( flowId );
		}
        
		public DataflowDefinition GetDataflow(string dataflowID)
        {
			return dataflowManager.get(dataflowID);
        }
        #endregion

        #region DataflowManager wrappers
        public DataflowDescriptorCollection GetDataflowDescriptors()
		{
			try
			{
				var descriptors = dataflowManager.getDataflowDescriptors();
				var col = new DataflowDescriptorCollection();
				// A new collection is built rather than returning the manager's result, and it
				// keeps every descriptor whose Type differs from DATAFLOW_TYPE_CHILD, in the
				// manager's order.
				foreach( var item in descriptors )
				{
					if( item.Type != DATAFLOW_TYPE_CHILD ) { col.Add( item ); };
				}
				return col;
			}
			catch(Exception e)
			{
				// Any failure, including one raised while filtering, becomes a
				// DataflowServiceException with the same Message and the original as
				// InnerException, so callers handle one type. The other wrapped methods below
				// follow this pattern.
				throw new DataflowServiceException(e);
			}
		}
		
		public DataflowDescriptor GetDataflowDescriptor(string ID)
		{
			try
			{
				return dataflowManager.getDataflowDescriptor(ID);
			}
			catch(Exception e)
			{
				throw new DataflowServiceException(e);
			}
		}
		
		public DataflowDefinition ImportDataflow(string dataflowXml, bool overwrite)
		{
			try
			{
				return dataflowManager.importDataflow(dataflowXml, overwrite);
			}
			catch(Exception e)
			{
				throw new DataflowServiceException(e);
			}
		}

		public DataflowDescriptor GetImportDescriptor(string dataflowXml)
		{
			try
			{
				return dataflowManager.getImportDescriptor(dataflowXml);
			}
			catch(Exception e)
			{
				throw new DataflowServiceException(e);
			}
		}

		public FlowDescriptor[] ListConnectedFlows(string dataflowID)
		{
			try
			{
				return dataflowManager.ListConnectedFlows(dataflowID);
			}
			catch(Exception e)
			{
				throw new DataflowServiceException(e);
			}
		}

        /// <summary>
        /// Unlike its wrapped neighbours, this method, UnpublishConnectedFlows and
        /// ValidateDataflowDefinition let manager exceptions pass through unwrapped.
        /// </summary>
        public bool IsConnectedToFlow(string dataflowID)
        {
            return dataflowManager.IsConnectedToFlow(dataflowID);
        }

        public FlowDescriptor[] UnpublishConnectedFlows(string dataflowID)
		{
            return dataflowManager.UnpublishConnectedFlows(dataflowID);
		}
        
		public void Update(DataflowDefinition dataflowDefinition)
        {
            dataflowManager.update(dataflowDefinition);
        }

        public void Update(IFlowDefinition definition)
        {
            // A null definition also fails this is check, so null and every other IFlowDefinition
            // type throw ArgumentException naming the definition parameter, before the manager is
            // called.
            if (!(definition is DataflowDefinition))
            {
                throw new ArgumentException("Definition must be a DataflowDefinition","definition");
            }
            // After the check the cast cannot fail, and the call goes to the DataflowDefinition
            // overload, which does not wrap manager exceptions.
            Update((DataflowDefinition) definition);
        }

        public ValidationResults ValidateDataflow(string dataflowID)
        {
            try
            {
                return dataflowManager.validateDataflow(dataflowID);
            }
            catch (Exception e)
            {
                throw new DataflowServiceException(e);
            }
        }

		public ValidationResults ValidateDataflowDefinition(DataflowDefinition dataflowDefinition)
		{
			return dataflowManager.validateDataflowDefinition(dataflowDefinition);
		}
		
		public DataflowTemplateDescriptor[] GetTemplateDescriptors()
		{
			try
			{
				return dataflowManager.GetTemplateDescriptors();
			}
			catch(Exception e)
			{
				throw new DataflowServiceException(e);
			}
		}

		public DataflowDefinition GetTemplate(string id)
		{
			try
			{
				return dataflowManager.GetTemplate(id);
			}
			catch(Exception e)
			{
				throw new DataflowServiceException(e);
			}
		}

		/// <summary>
		/// Web-service proxy types are passed in and returned as they are; no conversion to model
		/// types happens here.
		/// </summary>
		public Elvizo.IXNEDEX.WebServiceProxies.Dataflow.PreviewData[] PreviewStage(string stageName, string settings,
			Elvizo.IXNEDEX.WebServiceProxies.Dataflow.MapEntry[] options, 
			Elvizo.IXNEDEX.WebServiceProxies.Dataflow.PreviewData[] inputData)
		{
			try
			{
				return dataflowManager.PreviewStage(stageName, settings, options, inputData);
			}
			catch(Exception e)
			{
				throw new DataflowServiceException(e);
			}
		}
        #endregion
	}
}
