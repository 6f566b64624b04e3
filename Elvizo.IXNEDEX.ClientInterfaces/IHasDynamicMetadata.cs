/*
 * Computes a stage port's input or output field list from the stage, the port ID and the current
 * fields.
 */
using System.Collections;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;


namespace Elvizo.IXNEDEX.ClientInterfaces
{
    public interface IHasDynamicMetadata
    {
        IList GetInputMetadata(IDataflowStage dataflowNode, string portID, IList currentFields);
        IList GetOutputMetadata(IDataflowStage dataflowNode, string portID, IList currentFields);
    }
}
