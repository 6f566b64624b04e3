/*
 * Numbers a dialog's buttons; OK and Cancel are aliases for Button1 and Button2.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    public enum EditorButton
    {
        None = 0,
        Button1 = 1,
        Button2 = 2,
        Button3 = 3,
        Button4 = 4,
        OK = Button1,
        Cancel = Button2
    }
}
