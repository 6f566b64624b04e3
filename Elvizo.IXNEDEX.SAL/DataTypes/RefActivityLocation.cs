/*
 * Adds one string, the location reference, to ActivityInterfaceLocation, exposed under the
 * external name "ref" by the NameMapping attribute.
 */
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class RefActivityLocation : ActivityInterfaceLocation
    {
        private string @ref;

        [Elvizo.IXNEDEX.SAL.Mapping.Data.NameMapping("ref")]
        public string LocationReference
        {
            get => @ref;
            set => @ref = value;
        }
    }
}
