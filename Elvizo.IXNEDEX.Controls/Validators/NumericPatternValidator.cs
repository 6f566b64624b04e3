namespace Elvizo.IXNEDEX.Controls.Validators
{
    /// <summary>
    /// Validates integer, long, float, double, big decimal, wholes and decimals patterns.
    /// </summary>
    public class NumericPatternValidator : PatternValidator
    {
        protected override string InvalidPatternMessage
        {
            get { return "Invalid numeric pattern: {0}"; }
        }
    }
}
