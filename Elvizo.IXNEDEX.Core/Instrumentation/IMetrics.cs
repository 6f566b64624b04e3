using System;

namespace Elvizo.IXNEDEX.Core.Instrumentation
{
    /// <summary>
    /// A measurement taken from construction to disposal.
    /// </summary>
    public interface IMetrics : IDisposable
    {
    }
}
