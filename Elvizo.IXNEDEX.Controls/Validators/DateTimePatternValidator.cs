namespace Elvizo.IXNEDEX.Controls.Validators
{
    /// <summary>
    /// Validates date, time and date-time patterns.
    /// </summary>
    public class DateTimePatternValidator : PatternValidator
    {
        protected override string InvalidPatternMessage
        {
            get { return "Invalid date/time pattern: {0}"; }
        }
    }
}
