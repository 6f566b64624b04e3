 
/*
 * Holds a single filter expression string. GetName returns that same expression, so a filter's
 * name always equals its expression.
 */
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    /// <summary>
    /// Summary description for Filter.
    /// </summary>
    public class Filter
    {
        public Filter()
        {
        }

        private string filterExpressionField;

        public string filterExpression
        {
            get
            {
                return this.filterExpressionField;
            }
            set
            {
                this.filterExpressionField = value;
            }
        }
        public string GetName()
        {
            return this.filterExpression;
        }
    }
}
