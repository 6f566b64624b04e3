/*
 * Adds a Trace level to log4net's ILog. Each method tests Level.Trace before building an event.
 * LogExtensions is passed as the boundary type, so location info points at the caller. TraceFormat
 * wraps its arguments in SystemStringFormat with the invariant culture, so the text is formatted
 * only when the event is rendered.
 */
using System;
using System.Globalization;
using System.Reflection;
using log4net;
using log4net.Core;
using log4net.Util;

namespace Elvizo.IXNEDEX.Core.ExtensionMethods
{
    public static class LogExtensions
    {
        public static void Trace( this ILog log, object message )
        {
            log.Trace( message, null );
        }

        public static void Trace( this ILog log, object message, Exception exception )
        {
            if ( log.IsTraceEnabled() )
                log.Logger.Log( MethodBase.GetCurrentMethod().DeclaringType, Level.Trace, message, exception );
        }
        public static void TraceFormat( this ILog log, string format, params object[] args )
        {
            if ( log.IsTraceEnabled() )
                log.Logger.Log( MethodBase.GetCurrentMethod().DeclaringType, Level.Trace, new SystemStringFormat( CultureInfo.InvariantCulture , format , args ), null );
        }

        public static bool IsTraceEnabled( this ILog log )
        {
            return log.Logger.IsEnabledFor( Level.Trace );
        }

    }
}
