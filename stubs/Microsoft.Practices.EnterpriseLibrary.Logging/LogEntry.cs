// Stand-in for Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry (Enterprise Library is not
// served): one log message with its categories, severity and the process/thread it came from.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    [Serializable]
    public class LogEntry
    {
        static readonly string processId = Process.GetCurrentProcess().Id.ToString();
        static readonly string processName = Process.GetCurrentProcess().ProcessName;

        public LogEntry()
        {
            Message = string.Empty;
            Title = string.Empty;
            Categories = new List<string>(0);
            Priority = -1;
            Severity = TraceEventType.Information;
            ExtendedProperties = new Dictionary<string, object>();
            TimeStamp = DateTime.UtcNow;
            ActivityId = Trace.CorrelationManager.ActivityId;
            MachineName = Environment.MachineName;
            AppDomainName = AppDomain.CurrentDomain.FriendlyName;
            ProcessId = processId;
            ProcessName = processName;
            ManagedThreadName = Thread.CurrentThread.Name;
            // Win32ThreadId is filled with the managed thread ID in this stub, whereas Enterprise
            // Library's LogEntry takes the operating system's native thread ID, so the two values
            // differ.
            Win32ThreadId = Thread.CurrentThread.ManagedThreadId.ToString();
        }

        public LogEntry(object message, string category, int priority, int eventId, TraceEventType severity, string title, IDictionary<string, object> properties)
            : this(message, new[] { category }, priority, eventId, severity, title, properties)
        {
        }

        public LogEntry(object message, ICollection<string> categories, int priority, int eventId, TraceEventType severity, string title, IDictionary<string, object> properties)
            : this()
        {
            Message = message != null ? message.ToString() : null;
            Categories = categories;
            Priority = priority;
            EventId = eventId;
            Severity = severity;
            Title = title;
            ExtendedProperties = properties ?? new Dictionary<string, object>();
        }

        public string Message { get; set; }
        public string Title { get; set; }
        public ICollection<string> Categories { get; set; }
        public int Priority { get; set; }
        public int EventId { get; set; }
        public TraceEventType Severity { get; set; }
        public DateTime TimeStamp { get; set; }
        public Guid ActivityId { get; set; }
        public string MachineName { get; set; }
        public string AppDomainName { get; set; }
        public string ProcessId { get; set; }
        public string ProcessName { get; set; }
        public string ManagedThreadName { get; set; }
        public string Win32ThreadId { get; set; }
        public IDictionary<string, object> ExtendedProperties { get; set; }

        public string[] CategoriesStrings
        {
            get { return Categories == null ? new string[0] : Categories.ToArray(); }
        }

        public override string ToString()
        {
            return new TextFormatter().Format(this);
        }
    }
}
