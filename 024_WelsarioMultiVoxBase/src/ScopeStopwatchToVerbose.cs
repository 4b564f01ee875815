/*
 * Writes a verbose log line when it is constructed and, on Dispose, one with the message and the
 * milliseconds elapsed in the scope.
 */
using System;
using Welsario.EntLib.Logging;

namespace Welsario.MultiVox.Base
{
    public class ScopeStopwatchToVerbose : IDisposable
    {
        private readonly string message;
        System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
        public ScopeStopwatchToVerbose( String message )
        {
            Log.WriteVerbose( message + ": started" );
            this.message = message;
            sw.Start();
        }
        /// <summary>
        /// Stop can be called early to read the time; Dispose then logs the time measured up to
        /// that stop.
        /// </summary>
        public TimeSpan Stop()
        {
            sw.Stop();
            return sw.Elapsed;
        }
        public void Dispose()
        {
            Stop();
            Log.WriteVerbose( String.Format( "{0}:{1} ms",message,sw.ElapsedMilliseconds ) );
        }
    }
}
