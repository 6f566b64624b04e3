namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// A formatter that never runs.
    /// </summary>
    internal class NoOpFormatter : AsyncDataTypeFormatter
    {
        public NoOpFormatter()
        {
        }

        /// <summary>
        /// Never starts a worker, so the unset base fields are never touched.
        /// </summary>
        internal override void Run()
        {
        }
    }
}
