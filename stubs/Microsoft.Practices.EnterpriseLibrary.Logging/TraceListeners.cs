// Stand-in for Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners (Enterprise Library is
// not served): the base of the application's own listeners, a flat file listener and an event
// log listener.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners
{
    /// <summary>Base of listeners configured through CustomTraceListenerData.</summary>
    public abstract class CustomTraceListener : TraceListener
    {
        public ILogFormatter Formatter { get; set; }
    }

    /// <summary>Appends entries, each between an optional header and footer line, to a text file.</summary>
    public class FlatFileTraceListener : TraceListener
    {
        readonly string fileName;
        readonly string header;
        readonly string footer;
        StreamWriter writer;

        public FlatFileTraceListener(string fileName)
            : this(fileName, null, null, null)
        {
        }

        public FlatFileTraceListener(string fileName, string header, string footer, ILogFormatter formatter)
        {
            // A relative name is taken from the application's base directory.
            this.fileName = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Environment.ExpandEnvironmentVariables(fileName)));
            this.header = header;
            this.footer = footer;
            Formatter = formatter;
        }

        public ILogFormatter Formatter { get; set; }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            var entry = data as LogEntry;
            if (entry == null)
            {
                base.TraceData(eventCache, source, eventType, id, data);
                return;
            }
            if (!string.IsNullOrEmpty(header))
                WriteLine(header);
            WriteLine(Formatter != null ? Formatter.Format(entry) : entry.ToString());
            if (!string.IsNullOrEmpty(footer))
                WriteLine(footer);
        }

        public override void Write(string message)
        {
            Writer.Write(message);
        }

        public override void WriteLine(string message)
        {
            Writer.WriteLine(message);
        }

        StreamWriter Writer
        {
            get
            {
                if (writer == null)
                {
                    string dir = Path.GetDirectoryName(fileName);
                    if (!string.IsNullOrEmpty(dir))
                        Directory.CreateDirectory(dir);
                    var stream = new FileStream(fileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    writer = new StreamWriter(stream, Encoding.UTF8) { AutoFlush = true };
                }
                return writer;
            }
        }

        public override void Flush()
        {
            if (writer != null)
                writer.Flush();
        }

        public override void Close()
        {
            if (writer != null)
            {
                writer.Close();
                writer = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }

    /// <summary>Writes formatted entries to a system event log.</summary>
    public class FormattedEventLogTraceListener : TraceListener
    {
        readonly EventLog eventLog;

        public FormattedEventLogTraceListener(string source, string log, string machineName, ILogFormatter formatter)
        {
            eventLog = new EventLog(log, string.IsNullOrEmpty(machineName) ? "." : machineName, source);
            Formatter = formatter;
        }

        public ILogFormatter Formatter { get; set; }

        public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
        {
            var entry = data as LogEntry;
            if (entry == null)
            {
                base.TraceData(eventCache, source, eventType, id, data);
                return;
            }
            eventLog.WriteEntry(Formatter != null ? Formatter.Format(entry) : entry.ToString(), EntryType(eventType), id);
        }

        static EventLogEntryType EntryType(TraceEventType eventType)
        {
            switch (eventType)
            {
                case TraceEventType.Critical:
                case TraceEventType.Error:
                    return EventLogEntryType.Error;
                case TraceEventType.Warning:
                    return EventLogEntryType.Warning;
                default:
                    return EventLogEntryType.Information;
            }
        }

        public override void Write(string message)
        {
            eventLog.WriteEntry(message);
        }

        public override void WriteLine(string message)
        {
            Write(message);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                eventLog.Dispose();
            base.Dispose(disposing);
        }
    }
}
