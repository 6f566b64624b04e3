/*
 * A flag set of dialog buttons, one bit per button, plus named combinations of them.
 */
using System;

namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    [Flags]
    public enum EditorButtons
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
        NoToAll = 512,
        Finish = 1024,
        /// <summary>
        /// Combinations are bitwise ORs, so OKCancel is 1|2 = 3 and OKCancelHelp is 1|2|8 = 11.
        /// Test for a member with (value &amp; flag) == flag.
        /// </summary>
        OKCancel = OK | Cancel,
        OKRetry = OK | Retry,
        OKRetryCancel = OK | Retry | Cancel,
        OKCancelHelp = OK | Cancel | Help,
        OKCancelApply = OK | Cancel | Apply,
        OKCancelApplyHelp = OK | Cancel | Apply | Help,
        YesNo = Yes | No,
        YesNoHelp = Yes | No | Help,
        CloseHelp = Close | Help,
        YesToAllYesNoNoToAll = YesToAll | Yes | No | NoToAll,
        YesToAllYesNoNoToAllHelp = YesToAll | Yes | No | NoToAll | Help
    }
}
