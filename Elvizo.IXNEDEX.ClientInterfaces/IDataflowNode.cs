/*
 * Describes a dataflow node with input and output ports, lookups of a port or its field list by
 * port ID, and a hook for field-change events.
 */
using System;
using System.Collections;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;


namespace Elvizo.IXNEDEX.ClientInterfaces
{
    public interface IDataflowNode
    {
        IDataflowPort[] InputPorts { get; }
        IDataflowPort[] OutputPorts { get; }

        IDataflowPort GetInputPort(String portID);
        IDataflowPort GetOutputPort(String portID);

        IList GetInputFields(string portID);
        IList GetOutputFields(string portID);

        String ID { get; }
        void OnFieldChanged(FieldChangedEventArgs e);
    }
}
