/*
 * Builds the IMetrics object for a labelled piece of work. A MetricsComposite is always returned;
 * it is empty unless trace logging is on, in which case it holds one UserHandleLogger, whose
 * Dispose logs the handle change.
 */
using log4net;
using Elvizo.IXNEDEX.Core.ExtensionMethods;

namespace Elvizo.IXNEDEX.Core.Instrumentation
{
    public class MetricsFactory
    {
        readonly ILog log;

        public MetricsFactory( ILog log )
        {
            this.log = log;
        }

        public IMetrics Create( string messageParam )
        {
            var composite = new MetricsComposite();

            if ( log.IsTraceEnabled() )
            {
                composite.Add( new UserHandleLogger( log, messageParam ) );
            }
            return composite;
        }
    }
}
