/*
 * Each value matches the single-button value of EditorButtons bit for bit; there is no Finish.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    public enum EditorResult
    {
        OK = 1,
        Cancel = 2,
        Apply = 4,
        Help = 8,
        Retry = 16,
        Yes = 32,
        No = 64,
        Close = 128,
        YesToAll = 256,
        NoToAll = 512
    }
}
