/*
 * Sends Enterprise Library log output to the process console. TraceData renders a LogEntry through
 * the configured formatter when one is set, and any other payload through ToString. Both paths end
 * in WriteLine, which writes to System.Console.
 */
using System;
using System.Diagnostics;

using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;

using Welsario.EntLib.Logging.Interfaces;

namespace Welsario.EntLib.Logging
{
    [ConfigurationElementType(typeof(CustomTraceListenerData))]
    public class ConsoleTraceListener : CustomTraceListener
    {
        public ConsoleTraceListener()
        {
        }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            // Both conditions must hold, so an entry arriving with no formatter falls through to
            // the ToString branch instead.
            if (data is LogEntry && this.Formatter != null)
                this.WriteLine(this.Formatter.Format(data as LogEntry));
            else
                this.WriteLine(data.ToString());
        }


        public override void  Write(string message)
        {
            System.Console.Write(message);
        }

        public override void WriteLine(string message)
        {
            System.Console.WriteLine(message);
        }

    }
}
