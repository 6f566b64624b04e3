/*
 * Describes a port belonging to one node, with naming and flag properties, the channel attached to
 * it, a lookup of the other node, and its fields.
 */
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.ClientInterfaces
{
    public interface IDataflowPort
    {

        IDataflowNode DataflowNode { get; set; }
        String Label { get; set; }
        String Name { get; set; }
        Boolean IsDynamic { get; }
        Boolean IsOptional { get; }
        Boolean IsReport { get; set; }

        String ID { get; }

        IDataflowChannel Channel { get; set; }

        IDataflowNode GetOtherNode();
        IList GetAllFields();

    }
}
