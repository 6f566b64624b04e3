/*
 * Groups several IMetrics so they can be handed out and disposed as one.
 */
using System;
using System.Collections.Generic;

namespace Elvizo.IXNEDEX.Core.Instrumentation
{
    public class MetricsComposite : IMetrics
    {
        readonly IList<IMetrics> metrics = new List<IMetrics>();

        public int Count
        {
            get { return metrics.Count; }
        }

        public void Add( IMetrics metric )
        {
            metrics.Add( metric );
        }

        public void Dispose()
        {
            // Disposes members in the order added; an exception from one leaves the later ones
            // undisposed.
            foreach ( var metric in metrics )
            {
                metric.Dispose();
            }
        }
    }
}
