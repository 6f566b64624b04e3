/*
 * Holds OptionsEnumType, whose five address-validation return options carry explicit values 0
 * through 4.
 */
namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation
{
    public class GlobalAddressEnumTypes
    {
        #region Options

        public enum OptionsEnumType
        {
            ReturnParsedAddress = 0,
            ReturnInputAddress = 1,
            ReturnPrecision = 2,
            ReturnCountrySpecificFields = 3,
            ReturnResultCodes = 4
        }
        #endregion
    }
}
