namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// A control that takes its look from the current theme.
    /// </summary>
    public interface IThemeable
    {
        void ApplyTheme();
    }
}
