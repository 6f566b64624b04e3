using System;
using System.Collections.Generic;
using System.Text;
using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.SAL.AuthorizedServices;
using Decorator = Elvizo.IXNEDEX.WebServiceProxies.Dataflow.Decorator;
using StageVariable = Elvizo.IXNEDEX.WebServiceProxies.Dataflow.StageVariable;

namespace Elvizo.IXNEDEX.SAL.Services.Internal
{
    /// <summary>
    /// Provides operations for managing <i>dataflow</i> definitions.
    /// </summary>
    public class DataflowManager
    {
        /// <summary>
        /// The authorized dataflow service.
        /// </summary>
        private DataflowService service;

        /// <summary>
        /// Creates a new instance of the <see cref="DataflowManager"/> class.
        /// </summary>
        public DataflowManager()
        {
            service = new DataflowService();
        }



        /// <summary>
        /// http://stackoverflow.com/questions/466799/resetting-a-web-service-proxy-in-net
        /// This code should fix the cached connection
        /// </summary>
        public void Initialize()
        {
            // Replacing the proxy drops any state the previous instance held; calls made after
            // this go through the new instance.
            service = new DataflowService();
        }

        #region Export Methods

        /// <summary>
        /// Exports the identified dataflow's definition.
        /// </summary>
        /// <param name="arg0">arg0</param>
        /// <returns>The exported dataflow definition.</returns>
        public string exportDataflowByID(string arg0)
        {
            return service.exportDataflowByID(arg0 );
        }


        /// <summary>
        /// Exports the dataflow's definition.
        /// </summary>
        /// <param name="dataflowDefinition">The dataflow definition to export</param>
        /// <returns>A string that can be imported using <see cref="importDataflow"/>.
        /// </returns>
        public string exportDataflow(DataflowDefinition dataflowDefinition)
        {
            // The "as" cast sends null to the service if conversion does not produce the proxy's
            // DataflowDefinition type.
            return service.exportDataflow(ServiceFacade.Instance.ConvertToWS(dataflowDefinition, "Elvizo.IXNEDEX.WebServiceProxies.Dataflow") as WebServiceProxies.Dataflow.DataflowDefinition );
        }


        /// <summary>
        /// Exports the dataflow's definition.
        /// </summary>
        /// <param name="versionId">The dataflow version id to be exported.</param>
        /// <returns>A string that can be imported using <see cref="importDataflow"/>.
        /// </returns>
        public string exportDataflowByVersionId(string versionId)
        {
            return service.exportDataflowByVersionId(versionId);
        }
        #endregion

        #region Import Methods

        /// <summary>
        /// Imports the dataflow's definition.
        /// </summary>
        /// <param name="dataflowString">The dataflow string to import, previously exported using <see cref="exportDataflow"/>.</param>
        /// <param name="overwrite">If true, then any existing dataflow is overwritten.</param>
        /// <returns>
        /// The dataflow entity that was imported.
        /// </returns>
        public DataflowDefinition importDataflow(string dataflowString, bool overwrite)
        {
            // The imported entity comes back as a service type and is converted; a failed
            // conversion returns null rather than throwing.
            return ServiceFacade.Instance.ConvertToOM(service.importDataflow(dataflowString, overwrite) )
                    as DataflowDefinition ;
        }


        /// <summary>
        /// Returns a descriptor for the specified dataflow, to facilitate validating whether the
        /// descriptor should be applied to the datastore.
        /// </summary>
        /// <param name="dataflowString">The dataflow definition to descripe, previously exported using <see cref="exportDataflow"/>.</param>
        /// <returns>A dataflow descriptor</returns>
        public DataflowDescriptor getImportDescriptor(string dataflowString)
        {
            return ServiceFacade.Instance.ConvertToOM(service.getImportDescriptor(dataflowString) )
                    as DataflowDescriptor ;
        }

        

        #endregion

        #region Dataflow Query Methods

        /// <summary>
        /// Tests whether the dataflow with the specified identifier exists..
        /// </summary>
        /// <param name="id">The identifier of the dataflow to test for existence.</param>
        /// <returns>True if the dataflow exists; otherwise false.</returns>
        public bool dataflowExists(string id)
        {
            return service.dataflowExists(id);
        }

        /// <summary>
        /// Add a dataflow with its stages and links information.
        /// </summary>
        /// <param name="arg0">arg0</param>
        public void addDataflow(DataflowDefinition arg0)
        {
            // The namespace string selects which proxy namespace the converter targets; it must
            // match the Dataflow proxy types or the cast yields null.
            WebServiceProxies.Dataflow.DataflowDefinition dataFlowDefinition = ServiceFacade.Instance.ConvertToWS(arg0, "Elvizo.IXNEDEX.WebServiceProxies.Dataflow") as WebServiceProxies.Dataflow.DataflowDefinition ;
            service.addDataflow(dataFlowDefinition);
        }

        /// <summary>
        /// get a dataflow from the server based on the dataflow id.
        /// </summary>
        /// <param name="arg0">arg0</param>
        /// <returns>dataflow definition</returns>
        public DataflowDefinition get(string arg0)
        {
            return ServiceFacade.Instance.ConvertToOM(service.get(arg0) )
                    as DataflowDefinition ;
        }

        /// <summary>
        /// Check out the dataflow for editing.
        /// </summary>
        /// <param name="arg0">arg0</param>
        /// <returns>dataflow definition</returns>
        public DataflowDefinition checkOut(string arg0)
        {
            // Checking out returns the definition for editing; pair it with checkIn to release it.
            return ServiceFacade.Instance.ConvertToOM(service.checkOut(arg0) )
                    as DataflowDefinition ;
        }


        /// <summary>
        /// Check in the dataflow for viewing.
        /// </summary>
        /// <param name="arg0">arg0</param>
        public void checkIn(string arg0)
        {
            service.checkIn(arg0);
        }
        #endregion

        #region Dataflow Execution Methods
        /// <summary>
        /// List all flows that are connected to this dataflow
        /// </summary>
        /// <param name="dataflowID">dataflow id</param>
        /// <returns>A list of the Flow IDs.</returns>
        public FlowDescriptor[] ListConnectedFlows(string dataflowID)
        {
            WebServiceProxies.Dataflow.FlowDescriptor[] descriptors  = service.listConnectedFlows(dataflowID);
            // Both listing and unpublishing convert the same descriptor type, so results are
            // comparable between the two calls.
            return ServiceFacade.Instance.ConvertArrayToOM(descriptors, typeof(FlowDescriptor))
                    as FlowDescriptor[];
        }

        /// <summary>
        /// Unpublishes all flows that are connected to this dataflow
        /// </summary>
        /// <param name="dataflowID">dataflow id</param>
        /// <returns>The descriptors of the unpublished flows.</returns>
        public FlowDescriptor[] UnpublishConnectedFlows(string dataflowID)
        {
            // This call changes server state, unlike ListConnectedFlows, which only reads.
            WebServiceProxies.Dataflow.FlowDescriptor[] descriptors = service.unpublishConnectedFlows(dataflowID);
            return ServiceFacade.Instance.ConvertArrayToOM(descriptors, typeof(FlowDescriptor))
                    as FlowDescriptor[];
        }

        /// <summary>
        /// Tests whether this dataflow is connected to a flow.
        /// </summary>
        /// <param name="dataflowID">dataflow id</param>
        /// <returns>True if the dataflow is connected to a flow; otherwise false.</returns>
        public bool IsConnectedToFlow(string dataflowID)
        {
            return service.isConnectedToFlow(dataflowID);
        }
        #endregion

        #region Dataflow Modification Methods
       

        /// <summary>
        /// update a dataflow definition with its stages and links information.
        /// </summary>
        /// <param name="arg0">arg0</param>
        public void update(DataflowDefinition arg0)
        {
            service.update(ServiceFacade.Instance.ConvertToWS(arg0, "Elvizo.IXNEDEX.WebServiceProxies.Dataflow") as  WebServiceProxies.Dataflow.DataflowDefinition);
        }

        /// <summary>
        /// Delete a dataflow from the server based on the dataflow id.
        /// </summary>
        /// <param name="arg0">arg0</param>
        public void deleteDataflow(string arg0)
        {
            service.deleteDataflow(arg0);
        }
        #endregion

        #region Dataflow Catalog Methods

        /// <summary>
        /// Asks whether the entity with this id is exposed in the catalog.
        /// </summary>
        public bool isExposed(string flowId)
        {
            return service.isEntityExposed(flowId);
        }

        /// <summary>
        /// Exposes the identified flow and any dependencies as a service in the catalog. 
        /// </summary>
        /// <param name="versionId">flow version id to expose</param>
        public ValidationResults expose(string versionId)
        {
            // Exposing returns validation results, so a flow can fail to expose without an
            // exception; check the results.
            return  ServiceFacade.Instance.ConvertToOM(service.exposeDataflow(versionId)) as ValidationResults;
            
        }

        /// <summary>
        /// Removes a flow from the catalog.
        /// </summary>
        /// <param name="versionId">the version id of the flow to remove</param>
        public void unExpose(string versionId)
        {
            service.unExposeDataflow(versionId);
        }


        #endregion

        #region Dataflow Validation Methods
        /// <summary>
        /// validate a dataflow. 
        /// </summary>
        /// <param name="arg0">arg0</param>
        /// <returns>validation results</returns>
        public ValidationResults validateDataflow(string arg0)
        {
            return ServiceFacade.Instance.ConvertToOM(service.validateDataflow(arg0)) as ValidationResults;
        }

        /// <summary>
        /// Validates an unsaved dataflow definition for correctness, without attempting to mutate the underlying state of the service.
        /// </summary>
        /// <param name="arg0">The unsaved dataflow definition to validate.</param>
        /// <returns>The validation result.</returns>
        public ValidationResults validateDataflowDefinition(DataflowDefinition arg0)
        {
            WebServiceProxies.Dataflow.DataflowDefinition dataflowDefinition = ServiceFacade.Instance.ConvertToWS(arg0, "Elvizo.IXNEDEX.WebServiceProxies.Dataflow") as WebServiceProxies.Dataflow.DataflowDefinition ;
            // The definition is converted to the proxy type before validation; nothing is saved.
            WebServiceProxies.Dataflow.ValidationResults results = service.validateDataflowDefinition(dataflowDefinition);
            return ServiceFacade.Instance.ConvertToOM(results) as ValidationResults; 
        }
        #endregion



        #region Dataflow Template Methods
        /// <summary>
        /// Returns an array of all of the dataflow descriptors.
        /// </summary>
        /// <returns>An array of dataflow descriptors for persistent dataflows.</returns>
        public DataflowDescriptor[] getDataflowDescriptors()
        {
            return ServiceFacade.Instance.ConvertArrayToOM(service.getDataflowDescriptors(), typeof(DataflowDescriptor)) as DataflowDescriptor[];
        }



        /// <summary>
        /// Returns a <see cref="DataflowDescriptor"/> that identifies the specified dataflow.
        /// </summary>
        /// <param name="ID">The dataflows ID.</param>
        /// <returns>The requested dataflow descriptor; or <b>null</b> if it does not exist.</returns>
        public DataflowDescriptor getDataflowDescriptor(string ID)
        {
            // Returns null when the service returns null or the conversion does not yield a
            // DataflowDescriptor.
            return ServiceFacade.Instance.ConvertToOM(service.getDescriptor(ID)) as DataflowDescriptor;
        }

        /// <summary>
        /// Returns an array of all of the dataflow template descriptors.
        /// </summary>
        /// <returns>An array of dataflow template descriptors.</returns>
        public DataflowTemplateDescriptor[] GetTemplateDescriptors()
        {
            return ServiceFacade.Instance.ConvertArrayToOM(service.getTemplateDescriptors(), typeof(DataflowTemplateDescriptor)) as DataflowTemplateDescriptor[];
        }

        /// <summary>
        /// Gets the specified dataflow template.
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>The requested template; or <b>null</b> if it does not exist.</returns>
        public DataflowDefinition GetTemplate(string id)
        {
            return ServiceFacade.Instance.ConvertToOM(service.getTemplate(id)) as DataflowDefinition;
        }
        #endregion

        /// <summary>
        /// Returns the url to the jar file containing the JDBC driver.
        /// </summary>
        /// <param name="path">The path of the driver file.</param>
        /// <param name="name">The name of the driver file.</param>
        /// <returns>The url of the driver file.</returns>
        public String BuildFullAssemblyName(String path, String name)
        {
            //DataSourceService.ListDataSourceDrivers() returns a path with forward slashes, not backwards slashes
            StringBuilder fullName = new StringBuilder();
            ConnectionManager connectionManager = ServiceFacade.Instance.Connection;
            fullName.AppendFormat("http://{0}:{1}{2}{3}",
                                  connectionManager.ConfigurationHost,
                                  connectionManager.ConfigurationPort,
                                  path,
                                  name);
            return fullName.ToString();
        }
    

        /// <summary>
        /// Refreshes the preview data for a stage.
        /// </summary>
        /// <param name="stageName">The fully qualifed stage of the stage to be previewed.</param>
        /// <param name="settings">The settings to test for, XML document as a String</param>
        /// <param name="options">Any options, represented by a Map of options to values.</param>
        /// <param name="inputData">Data representing any input data ports connected to a stage.</param>
        /// <returns>A preview data object.</returns>
        public WebServiceProxies.Dataflow.PreviewData[] PreviewStage(String stageName, String settings, WebServiceProxies.Dataflow.MapEntry[] options, WebServiceProxies.Dataflow.PreviewData[] inputData)        {
            // Proxy types are passed and returned directly; no conversion to the client object
            // model is done.
            return service.previewStage(stageName, settings, options, inputData);
        }
    }
}
