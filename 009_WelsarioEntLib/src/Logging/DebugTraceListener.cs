/*
 * Custom trace listener that sends log output to System.Diagnostics.Debug. A LogEntry is rendered
 * by the configured formatter when one is set, and anything else is written through ToString.
 * Write and WriteLine pass text on only while Debug has at least one listener.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Welsario.EntLib.Logging
{
    [ConfigurationElementType(typeof(CustomTraceListenerData))]
    public class DebugTraceListener : CustomTraceListener
    {
        public DebugTraceListener()
            : base()
        { }

        /// <summary>
        /// A LogEntry arriving with no formatter falls through to the ToString branch.
        /// </summary>
        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            // Если данные в формате LogEntry
            if(data is LogEntry && this.Formatter != null)
                this.WriteLine(this.Formatter.Format(data as LogEntry));
            else
                this.WriteLine(data.ToString());
        }

        public override void Write(string message)
        {
            // With no Debug listeners registered, the text is dropped.
            if(Debug.Listeners.Count > 0)
                Debug.Write(message);
        }

        public override void WriteLine(string message)
        {
            if(Debug.Listeners.Count > 0)
                Debug.WriteLine(message);
        }
    }
}
