/*
 * Nested enums whose member names become the item keys of the control's option combo boxes, each
 * shown with the localized resource string of the same name.
 */
namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation
{
    using System.Windows.Forms;
    using System.Runtime.Serialization;

    using Elvizo.IXNEDEX.Controls;

    using Elvizo.IXNEDEX.ClientInterfaces;

    using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
    using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;

    public partial class GlobalAddressValidationControl : Elvizo.IXNEDEX.Controls.UserControl
    {
        enum LogLevelsettings
        {
            /// <summary>
            /// Stored levels lack the "LL_" prefix, which convertLogLevel adds on load and strips
            /// on save, so a stored "2" becomes LL_2.
            /// </summary>
            LL_0, LL_1, LL_2, LL_3, LL_4, LL_D
        }
        enum AliasStreetSettings
        {
            ON, OFF, PXO, PX, XPO, XP
        }
        enum CasingSettings
        {
            /// <summary>
            /// convertCasingOption prepends "Case" on load and drops four characters on save.
            /// </summary>
            CaseMixed, CaseLower, CaseUpper
        }
        /// <summary>
        /// DataContract serialization writes the EnumMember value, so H stands for "#", which
        /// cannot be a C# identifier; every other member serializes as its own name.
        /// </summary>
        enum ReturnSuiteLinkSecondarySettings
        {
            [EnumMember(Value = "B")]
            B,
            [EnumMember(Value = "S")]
            S,
            [EnumMember(Value = "I")]
            I,
            [EnumMember(Value = "N")]
            N,
            [EnumMember(Value = "#")]
            H
        }
        enum Match_Mode
        {
            /// <summary>
            /// Relaxed is the default; only Custom enables the match-field check boxes, and only
            /// Relaxed enables maximum results.
            /// </summary>
            Exact, Relaxed, Custom
        }

        enum DualAddressSettings
        {
            /// <summary>
            /// FIRST is stored as "1ST", which cannot start an identifier; convertDualOption swaps
            /// them.
            /// </summary>
            ACZ, L12, L21, A, P, FIRST
        }
    }
}
