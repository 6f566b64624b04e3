/*
 * Flags for a field's shape. Simple is zero, so no bit marks it.
 */
using System;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{

    [Flags]
    public enum FieldTypeEnum
    {
        Simple = 0x0,
        List = 0x1,
        Schema = 0x2
    }
}
