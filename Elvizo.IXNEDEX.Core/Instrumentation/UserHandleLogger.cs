/*
 * Measures the change in a process's user-handle count between construction and Dispose and writes
 * it at trace level with the given message. The baseline is read in the constructor, optionally
 * after a full GC; Dispose reads the count again, optionally after another GC, and logs the
 * difference.
 */
using System;
using log4net;
using Elvizo.IXNEDEX.Core.ExtensionMethods;

namespace Elvizo.IXNEDEX.Core.Instrumentation
{
    public class UserHandleLogger : IMetrics
    {
        readonly ILog log;
        readonly string message;
        readonly bool runGCAtDispose;
        readonly int count;
        /// <summary>
        /// The constructor's baseline always comes from this default Win32 retriever, because the
        /// setter can only run after construction.
        /// </summary>
        IHandleRetriever handleRetriever = new Win32HandleRetriever();

        /// <summary>
        /// The public constructor collects garbage before the baseline but not at Dispose.
        /// </summary>
        public UserHandleLogger( ILog log, string message = "" )
            : this( log, message, true, false )
        {
        }

        protected UserHandleLogger( ILog log, string message, bool runGCNow, bool runGCAtDispose )
        {
            this.log = log;
            this.message = message;
            this.runGCAtDispose = runGCAtDispose;
            if ( runGCNow )
            {
                RunGC();
            }
            this.count = GetHandleCount();
        }

        public IHandleRetriever HandleRetriever
        {
            get { return handleRetriever; }
            set { handleRetriever = value; }
        }

        /// <summary>
        /// Collecting again after finalizers run reclaims what they released, so handles freed by
        /// finalizers do not count.
        /// </summary>
        void RunGC()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Explicit implementation, so Dispose is reached only through IDisposable or IMetrics; for
        /// example, a baseline of 40 and 45 now logs a delta of 5.
        /// </summary>
        void IDisposable.Dispose()
        {
            if ( runGCAtDispose )
            {
                RunGC();
            }
            var newCount = GetHandleCount();
            log.Trace( message + " USER Handles delta:  " + ( newCount - count ) );
        }

        public int GetHandleCount()
        {
            return handleRetriever.GetUserHandles();
        }
    }
}
