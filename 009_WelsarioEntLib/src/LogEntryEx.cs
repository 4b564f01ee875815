using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Logging;

using Welsario.EntLib.Logging;

namespace Welsario.EntLib
{
    public class LogEntryEx : LogEntry
    {
        public const string EntryIdPropertyName = @"_entryId_909b9d1f-dd82-4879-908a-0adb209247c9";
        public const string EventClassNamePropertyName = @"_eventClassName_b30419fe-1f80-407d-810e-4fc78beb1fc2";
        public const string ActivityIdPropertyName = @"_activityId_792a815a_004c_4570_b232_e3afa33c95f5";

        /// <summary>
        /// Entry ID'
        /// </summary>
        public Guid EntryID { get; set; }

        /// <summary>
        /// Event UID
        /// </summary>
        public Guid? EventUID { get; set; }

        /// <summary>
        /// Timestamp
        /// </summary>
        public long TimeStampInt64
        {
            // Captured when the entry is created and again when Log.Write logs it, so every read
            // returns the logging time.
            get
            {
                return timeStampInt64;
            }
            internal set
            {
                timeStampInt64 = value;
            }
        }
        private long timeStampInt64 = HighResolutionWatch.UtcTicks;
        /// <summary>
        /// Takes first category
        /// </summary>
        public string Category
        {
            get
            {
                // Enumerable.First throws InvalidOperationException when Categories is empty.
                return Categories.First();
            }
        }
        /// <summary>
        /// Raw message
        /// </summary>
        public string RawMessage { get; set; }
        /// <summary>
        /// Application name
        /// </summary>
        public string AppName { get; set; }


        /// <summary>
        /// Default construcotr
        /// </summary>
        public LogEntryEx()
            : base()
        {
            // Each construction gets a new EntryID.
            SetupProperties();
        }
        /// <summary>
        /// Constructor from Log Entry
        /// </summary>
        /// <param name="logEntry"></param>
        public LogEntryEx(LogEntry logEntry)
            : base(logEntry.Message, logEntry.Categories, logEntry.Priority, logEntry.EventId, logEntry.Severity, logEntry.Title, logEntry.ExtendedProperties)
        {
            // The base constructor copies the source's Message; SetupProperties keeps it as
            // RawMessage and replaces Message with the interpolated text.
            SetupProperties(logEntry);
        }
        /// <summary>
        /// Constructor from parameters
        /// </summary>
        /// <param name="message"></param>
        /// <param name="categories"></param>
        /// <param name="priority"></param>
        /// <param name="eventId"></param>
        /// <param name="severity"></param>
        /// <param name="title"></param>
        /// <param name="properties"></param>
        public LogEntryEx(object message, ICollection<string> categories, int priority, int eventId,
            System.Diagnostics.TraceEventType severity, string title, IDictionary<string, object> properties)
            :base(message, categories, priority, eventId, severity, title, properties)
        {
            // Passing this makes RawMessage the message as stored by the base constructor, then
            // interpolates it with this entry's own ExtendedProperties.
            SetupProperties(this);
        }


        public LogEntryEx(object message, string category, int priority, int eventId, System.Diagnostics.TraceEventType severity, string title, IDictionary<string, Object> properties)
            : base(message, category, priority, eventId, severity, title, properties)
        {
            SetupProperties(this);
        }

        private void SetupProperties()
        {
            EntryID = Guid.NewGuid();
            // Local time, while TimeStampInt64 is UTC ticks. This runs after the base constructor,
            // so a copied entry gets its construction time, not the source's TimeStamp.
            TimeStamp = DateTime.Now;
        }

        /// <summary>
        /// Sets Raw Message from log entry
        /// </summary>
        /// <param name="logEntry"></param>
        private void SetupProperties(LogEntry logEntry)
        {
            SetupProperties();
            RawMessage = logEntry.Message;
            // Placeholders such as "{ServiceName}" are filled from ExtendedProperties; RawMessage
            // keeps the template.
            Message = LoggingHelpers.InterpolateLogMessage(RawMessage, logEntry);
        }
    }
}
