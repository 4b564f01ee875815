// Stand-in for Microsoft.Practices.EnterpriseLibrary.Logging's writer (Enterprise Library is not
// served): LogWriter hands each entry to the listeners of the sources of its categories, of
// "all events", of "not processed" for unknown categories, and reports listener failures to the
// "errors" source. Each listener gets an entry at most once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    /// <summary>Items kept for the current call context and added to every entry written in it.</summary>
    public class ContextItems
    {
        public const string CallContextSlotName = "EntLibLoggerContextItems";

        public void SetContextItem(object key, object value)
        {
            var items = CallContext.GetData(CallContextSlotName) as Hashtable ?? new Hashtable();
            items[key] = value;
            CallContext.SetData(CallContextSlotName, items);
        }

        public void FlushContextItems()
        {
            CallContext.FreeNamedDataSlot(CallContextSlotName);
        }

        public void ProcessContextItems(LogEntry log)
        {
            var items = CallContext.GetData(CallContextSlotName) as Hashtable;
            if (items == null)
                return;
            foreach (DictionaryEntry item in items)
                log.ExtendedProperties[item.Key.ToString()] = item.Value != null ? item.Value.ToString() : null;
        }
    }

    /// <summary>A named group of listeners with a level.</summary>
    public class LogSource
    {
        public LogSource(string name, IEnumerable<TraceListener> listeners, SourceLevels level, bool autoFlush)
        {
            Name = name;
            Listeners = listeners.ToList().AsReadOnly();
            Level = level;
            AutoFlush = autoFlush;
        }

        public string Name { get; private set; }
        public IEnumerable<TraceListener> Listeners { get; private set; }
        public SourceLevels Level { get; private set; }
        public bool AutoFlush { get; private set; }

        public void TraceData(TraceEventType eventType, int id, LogEntry logEntry)
        {
            TraceData(eventType, id, logEntry, null);
        }

        internal void TraceData(TraceEventType eventType, int id, LogEntry logEntry, ISet<TraceListener> done)
        {
            if (((int)Level & (int)eventType) == 0)
                return;
            var cache = new TraceEventCache();
            foreach (var listener in Listeners)
            {
                if (done != null && !done.Add(listener))
                    continue;
                if (listener.Filter != null && !listener.Filter.ShouldTrace(cache, Name, eventType, id, null, null, logEntry, null))
                    continue;
                if (listener.IsThreadSafe)
                    Trace(listener, cache, eventType, id, logEntry);
                else
                    lock (listener)
                        Trace(listener, cache, eventType, id, logEntry);
            }
        }

        void Trace(TraceListener listener, TraceEventCache cache, TraceEventType eventType, int id, LogEntry logEntry)
        {
            listener.TraceData(cache, Name, eventType, id, logEntry);
            if (AutoFlush)
                listener.Flush();
        }
    }

    public class LogWriter : IDisposable
    {
        readonly List<ILogFilter> filters;
        readonly List<TraceListener> listeners = new List<TraceListener>();
        readonly LogSource allEvents;
        readonly LogSource notProcessed;
        readonly LogSource errors;
        readonly bool logWarningsWhenNoCategoriesMatch;
        readonly ContextItems contextItems = new ContextItems();

        public LogWriter(LoggingSettings settings)
        {
            var byName = new Dictionary<string, TraceListener>();
            foreach (var data in settings.TraceListeners)
            {
                var listener = data.BuildTraceListener(settings);
                byName[data.Name] = listener;
                listeners.Add(listener);
            }
            Func<TraceSourceData, LogSource> build = d => d == null ? null : new LogSource(d.Name,
                d.TraceListeners.Select(r =>
                {
                    TraceListener l;
                    if (!byName.TryGetValue(r.Name, out l))
                        throw new ConfigurationErrorsException(string.Format("The trace listener '{0}' of source '{1}' is not configured.", r.Name, d.Name));
                    return l;
                }),
                d.DefaultLevel, d.AutoFlush);

            filters = settings.LogFilters.Select(f => f.BuildFilter()).ToList();
            var sources = new Dictionary<string, LogSource>();
            foreach (var d in settings.TraceSources)
                sources[d.Name] = build(d);
            TraceSources = sources;
            allEvents = build(settings.SpecialTraceSources.AllEventsTraceSource);
            notProcessed = build(settings.SpecialTraceSources.NotProcessedTraceSource);
            errors = build(settings.SpecialTraceSources.ErrorsTraceSource);
            logWarningsWhenNoCategoriesMatch = settings.LogWarningsWhenNoCategoriesMatch;
        }

        public IDictionary<string, LogSource> TraceSources { get; private set; }

        public void Write(LogEntry log)
        {
            if (!ShouldLog(log))
                return;
            contextItems.ProcessContextItems(log);

            var done = new HashSet<TraceListener>();
            try
            {
                var missing = new List<string>();
                foreach (var category in log.Categories ?? new string[0])
                {
                    LogSource source;
                    if (TraceSources.TryGetValue(category, out source))
                        source.TraceData(log.Severity, log.EventId, log, done);
                    else
                        missing.Add(category);
                }
                if (allEvents != null)
                    allEvents.TraceData(log.Severity, log.EventId, log, done);
                if (missing.Count > 0)
                {
                    if (notProcessed != null)
                        notProcessed.TraceData(log.Severity, log.EventId, log, done);
                    if (logWarningsWhenNoCategoriesMatch)
                        Report(TraceEventType.Warning, string.Format("No trace source is configured for the categories '{0}' of the entry '{1}'.", string.Join(", ", missing), log.Message));
                }
            }
            catch (Exception ex)
            {
                Report(TraceEventType.Error, string.Format("Writing the entry '{0}' failed: {1}", log.Message, ex));
            }
        }

        void Report(TraceEventType severity, string message)
        {
            if (errors == null)
                return;
            try
            {
                var entry = new LogEntry(message, new List<string>(), 0, 6352, severity, "Logging error", null);
                errors.TraceData(severity, entry.EventId, entry);
            }
            catch
            {
            }
        }

        public bool ShouldLog(LogEntry log)
        {
            return filters.All(f => f.Filter(log));
        }

        public bool IsLoggingEnabled()
        {
            var filter = GetFilter<LogEnabledFilter>();
            return filter == null || filter.Enabled;
        }

        public T GetFilter<T>() where T : class, ILogFilter
        {
            return filters.OfType<T>().FirstOrDefault();
        }

        public T GetFilter<T>(string name) where T : class, ILogFilter
        {
            return filters.OfType<T>().FirstOrDefault(f => f.Name == name);
        }

        public ILogFilter GetFilter(string name)
        {
            return filters.FirstOrDefault(f => f.Name == name);
        }

        public void SetContextItem(object key, object value)
        {
            contextItems.SetContextItem(key, value);
        }

        public void FlushContextItems()
        {
            contextItems.FlushContextItems();
        }

        public void Dispose()
        {
            foreach (var listener in listeners)
                listener.Dispose();
            listeners.Clear();
        }
    }

    /// <summary>Builds a LogWriter from the "loggingConfiguration" section of a configuration source.</summary>
    public class LogWriterFactory
    {
        readonly IConfigurationSource configurationSource;

        public LogWriterFactory(IConfigurationSource configurationSource)
        {
            this.configurationSource = configurationSource;
        }

        public LogWriter Create()
        {
            var settings = LoggingSettings.GetLoggingSettings(configurationSource);
            if (settings == null)
                throw new ConfigurationErrorsException("The configuration source holds no loggingConfiguration section.");
            return new LogWriter(settings);
        }
    }
}
