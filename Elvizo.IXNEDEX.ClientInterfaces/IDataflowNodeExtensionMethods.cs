/*
 * Adds lookups of one field by name on a node's input or output port, with both going through one
 * shared helper.
 */
using System.Linq;
using System.Collections.Generic;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.ClientInterfaces
{
    public static class IDataflowNodeExtensionMethods
    {
        public static IField GetInputField(this IDataflowNode node, string portId, string fieldName)
        {
            return GetField(node.GetInputFields(portId), fieldName);
        }

        public static IField GetOutputField(this IDataflowNode node, string portId, string fieldName)
        {
            return GetField(node.GetOutputFields(portId), fieldName);
        }

        private static IField GetField(System.Collections.IList fields, string fieldName)
        {
            // A null field list or no match gives null; names are compared with case-sensitive ==,
            // and the first match wins.
            return fields != null ? fields.Cast<IField>().FirstOrDefault(f => f.Name == fieldName) : null;
        }
    }
}
