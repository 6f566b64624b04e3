/*
 * Commits, reads, exposes and removes saved versions of dataflows and process flows through a
 * VersionService, using ServiceFacade to convert between model objects and version proxy types. A
 * commit returns the matching entry from the freshly read version history. Expose, UnExpose and
 * GetFlow choose between dataflow and process-flow handling by an entity type string. Versioned
 * flows are cached per version ID, and Remove and Update evict entries by key.
 */
using System;
using System.Linq;
using Elvizo.IXNEDEX.SAL.AuthorizedServices;
using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.SAL.DataTypes.Versioning;
using Elvizo.IXNEDEX.WebServiceProxies.Version;
using Spring.Caching;
using DataflowDefinition = Elvizo.IXNEDEX.SAL.DataTypes.DataflowDefinition;
using ProcessFlowDefinition = Elvizo.IXNEDEX.SAL.DataTypes.ProcessFlowDefinition;

namespace Elvizo.IXNEDEX.SAL.Services {
    public class VersionManager : IVersionManager {

        private readonly string MODEL_NAMESPACE;
        private readonly string PROXY_NAMESPACE;
        private readonly VersionService service;

        public VersionManager()
        {
            // These namespaces are handed to the ServiceFacade converters so that each conversion
            // is given the namespace of the types it should produce.
            MODEL_NAMESPACE = typeof(VersionHistory).Namespace;
            PROXY_NAMESPACE = typeof(Elvizo.IXNEDEX.WebServiceProxies.Version.ProcessFlowDefinition).Namespace;
            service = new VersionService();
        }

        public VersionHistory Add(object flow, string name, string comment) {
            if (flow is DataflowDefinition) {
                return Add(flow as DataflowDefinition, name, comment);
            }
            // Anything that is not a DataflowDefinition is taken to the process-flow overload.
            return Add(flow as ProcessFlowDefinition, name, comment);
        }

        public VersionHistory Add(ProcessFlowDefinition processFlow, string name, string comment) {
            var id = service.commitProcessFlow((ServiceFacade.Instance.ConvertToWS(processFlow, PROXY_NAMESPACE) as Elvizo.IXNEDEX.WebServiceProxies.Version.ProcessFlowDefinition), name, comment ?? string.Empty);
            // Reads the flow's whole history and returns the entry whose VersionId equals the ID
            // the commit returned; First throws InvalidOperationException if no entry matches. A
            // null comment is sent as an empty string.
            return GetVersionHistory(processFlow.ID, "ProcessFlow").First(v => v.VersionId == id);
        }

        public VersionHistory Add(DataflowDefinition dataflow, string name, string comment) {
            var id = service.commitDataflow((ServiceFacade.Instance.ConvertToWS(dataflow, PROXY_NAMESPACE) as Elvizo.IXNEDEX.WebServiceProxies.Version.DataflowDefinition), name, comment ?? string.Empty);
            return GetVersionHistory(dataflow.ID, "Dataflow").First(v => v.VersionId == id);
        }

        public ValidationResults Expose(string entityType, string versionId) {
            // The comparison is exact and case-sensitive, as it is in UnExpose and GetFlow: only
            // "Dataflow" selects the dataflow path, and any other value, including null, goes to
            // process flows.
            if (entityType == "Dataflow") {
                return ServiceFacade.Instance.DataFlowService.Expose(versionId);
            }
            return ServiceFacade.Instance.ProcessflowService.Expose(versionId);
        }

        public void UnExpose(string entityType, string flowId) {
            if (entityType == "Dataflow") {
                ServiceFacade.Instance.DataFlowService.UnExpose(flowId);
                return;
            }
            ServiceFacade.Instance.ProcessflowService.UnExpose(flowId);
        }

        public IFlowDefinition GetFlow(string entityType, string flowId) {
            if (entityType == "Dataflow") {
                return GetDataflow(flowId);
            }
            return GetProcessFlow(flowId);
        }

        /// <summary>
        /// Cached in InMemoryCache under a key built from versionId, so a repeat call with the same
        /// ID can be answered without calling the service.
        /// </summary>
        [CacheResult("InMemoryCache", "'VersionManager.GetDataflow versionId=' + #versionId")]
        public DataflowDefinition GetDataflow(string versionId) {
            return ServiceFacade.Instance.ConvertToOM(service.getVersionable(versionId), MODEL_NAMESPACE) as DataflowDefinition;
        }

        [CacheResult("InMemoryCache", "'VersionManager.GetProcessFlow versionId=' + #versionId")]
        public ProcessFlowDefinition GetProcessFlow(string versionId) {
            return ServiceFacade.Instance.ConvertToOM(service.getVersionable(versionId), MODEL_NAMESPACE) as ProcessFlowDefinition;
        }

        public System.Collections.Generic.IList<VersionHistory> GetVersionHistory(string entityId, string entityType) {
            var versionHistories = service.getVersionHistory(entityId, entityType);
            var converted = ServiceFacade.Instance.ConvertArrayToOM(versionHistories, typeof(VersionHistory)) as VersionHistory[];
            // A null conversion result gives an empty list, so callers always receive a list.
            return converted != null ? converted.ToList() : new System.Collections.Generic.List<VersionHistory>();
        }

        /// <summary>
        /// Evicts all three per-version keys, including those of GetDataflow and GetProcessFlow, so
        /// a removed version is not returned from the cache.
        /// </summary>
        [InvalidateCache("InMemoryCache", Keys = "new String[]{'VersionManager.GetVersion versionId=' + #versionId,'VersionManager.GetDataflow versionId=' + #versionId,'VersionManager.GetProcessFlow versionId=' + #versionId}")]
        public void Remove(string versionId) {
            service.removeVersion(versionId);
        }

        /// <summary>
        /// Evicts only the GetVersion key, so cached GetDataflow and GetProcessFlow results for
        /// this version remain.
        /// </summary>
        [InvalidateCache("InMemoryCache", Keys = "new String[]{'VersionManager.GetVersion versionId=' + #versionId}")]
        public void Update(string versionId, string name, string comment) {
            service.update(versionId, name, comment ?? string.Empty);
        }

    }
}
