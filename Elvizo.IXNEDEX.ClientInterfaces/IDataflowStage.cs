/*
 * Extends a dataflow node with stage data: settings, server ID, descriptor and console item names,
 * untyped and typed option lists, and a configuration string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;


namespace Elvizo.IXNEDEX.ClientInterfaces
{
    public interface IDataflowStage : IDataflowNode
    {
        String Settings { get; set; }
        String ServerId { get; set; }
        String DescriptorName { get; }
        String ConsoleItemName { get; }
        IList Options { get; set; }
        String Configuration { get; }
        IList<IDataflowOption> DataflowOptions { get; }
    }
}
