namespace Elvizo.IXNEDEX.Managers.Painters
{
    /// <summary>
    /// Painter that can display status.
    /// </summary>
    public interface IStatusPainter
    {
        /// <summary>
        /// Set this painter to draw for error state.
        /// </summary>
        bool Error { get; set; }
        /// <summary>
        /// Set this painter to draw for warning state.
        /// </summary>
        bool Warning { get; set; }
        /// <summary>
        /// Set this painter to draw for report state.
        /// </summary>
        bool Report { get; set; }
        /// <summary>
        /// Set this painter to draw for configuration stage state.
        /// </summary>
        bool StageUnConfig { get; set; }
        /// <summary>
        /// Set this painter to draw for error stage state.
        /// </summary>
        bool StageError { get; set; }
    }
}
