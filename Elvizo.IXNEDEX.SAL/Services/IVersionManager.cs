using System.Collections.Generic;
using Elvizo.IXNEDEX.SAL.DataTypes;
using Elvizo.IXNEDEX.SAL.DataTypes.Versioning;

namespace Elvizo.IXNEDEX.SAL.Services
{
  /// <summary>
  /// Service provided to organize version histories for flow entities.
  /// </summary>
  public interface IVersionManager
  {
    /// <summary>
    /// Adds a flow to the version history.
    /// </summary>
    /// <see cref="Expose(string, string)"></see>
    VersionHistory Add(object flow, string name, string comment);

    /// <summary>
    /// Adds a version history entry for a process flow.
    /// </summary>
    /// <param name="processFlow">Process flow to which the version history will point</param>
    /// <param name="name">Display name for version</param>
    /// <param name="comment">Text to give a user additional context when working
    /// with the services</param>
    /// <see cref="Expose(string, string)"></see>
    VersionHistory Add(ProcessFlowDefinition processFlow, string name, string comment);
    /// <summary>
    /// Adds a version history entry for a dataflow, the dataflow counterpart of the process flow
    /// overload above; the name and comment are the same display name and user context text.
    /// </summary>
    VersionHistory Add(DataflowDefinition dataflow, string name, string comment);

    /// <summary>
    /// Makes the flow of a given version available and validates it.
    /// </summary>
    /// <param name="entityType">A constant string from <see cref="VersionedEntityType"/></param>
    /// <param name="versionId">Version ID for which a flow should be generated</param>
    /// <see cref="Add(Elvizo.IXNEDEX.SAL.DataTypes.ProcessFlowDefinition, string, string)"/>
    /// <see cref="Add(Elvizo.IXNEDEX.SAL.DataTypes.DataflowDefinition, string, string)"/>
    /// <returns>
    /// The validation results for the flow.
    /// </returns>
    ValidationResults Expose(string entityType, string versionId);

    /// <summary>
    /// Counterpart of Expose for the same entity type constants from VersionedEntityType. Note the
    /// second argument is a flow id here, while Expose takes a version id, so the two calls are not
    /// keyed alike.
    /// </summary>
    void UnExpose(string entityType, string flowId);

    /// <summary>
    /// Retrieve a flow via entity type and id.
    /// </summary>
    IFlowDefinition GetFlow(string entityType, string flowId);

    /// <summary>
    /// Get a dataflow by version id
    /// </summary>
    DataflowDefinition GetDataflow(string versionId);

    /// <summary>
    /// Get a processflow by version id
    /// </summary>
    ProcessFlowDefinition GetProcessFlow(string versionId);

    /// <summary>
    /// Given the type of entity that you'd like to inquire about
    /// and the id of that entity, get back a list of all the version
    /// history entries.
    /// </summary>
    /// <param name="entityId"></param>
    /// <param name="entityType">STRING constant from 
    /// <see cref="VersionedEntityType"/></param>
    IList<VersionHistory> GetVersionHistory(string entityId, string entityType);

    /// <summary>
    /// Removes a given version.
    /// </summary>
    void Remove(string versionId);

    /// <summary>
    /// Changes the name or the comment of a given version.
    /// </summary>
    void Update(string versionId, string name, string comment);
  }
}
