/*
 * Holds one directory listing entry, copied field by field from the service layer's own directory
 * item.
 */
using Elvizo.IXNEDEX.SAL.DataTypes;
using System;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Services
{
    public class DirectoryItem
    {
        public bool Directory { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public string Name { get; set; }
        public long Size { get; set; }
    }
}
