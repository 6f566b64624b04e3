/*
 * Pairs a stage name, mapped under the key stageName, with an unmapped Value string.
 */
using Elvizo.IXNEDEX.SAL.Mapping.Data;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class StageStreamLocation
    {
        [NameMapping("stageName")]
        public string stageName { get; set; }
        public string Value { get; set; }
    }
}
