namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.Security
{
    /// <summary>
    /// The rights as the bit values of the Permission masks.
    /// </summary>
    public enum PermissionEnum
    {
        Read = Permission.ReadMask,
        Write = Permission.WriteMask,
        Create = Permission.CreateMask,
        Delete = Permission.DeleteMask,
        Admin = Permission.AdminMask,
        Execute = Permission.ExecuteMask
    }
}
