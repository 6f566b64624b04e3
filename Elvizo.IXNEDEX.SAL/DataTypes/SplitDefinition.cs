/*
 * Adds a split type string to AbstractBranch, exposed under the external name "splitType" by the
 * NameMapping attribute.
 */
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class SplitDefinition : AbstractBranch
    {
        private string splitTypeField;

        public SplitDefinition() : base()
        {
        }

        [Mapping.Data.NameMapping("splitType")]
        public string SplitType
        {
            get
            {
                return this.splitTypeField;
            }
            set
            {
                this.splitTypeField = value;
            }
        }
    }
}
