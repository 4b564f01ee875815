// Stand-in for Microsoft.Practices.EnterpriseLibrary.Logging.Configuration (Enterprise Library is
// not served): the "loggingConfiguration" section with its listeners, formatters, filters and
// category sources, read from and written to XML in Enterprise Library's layout, e.g.
//   <loggingConfiguration name="Logging" tracingEnabled="true" defaultCategory="General">
//     <listeners><add name="File" type="...FlatFileTraceListener, Microsoft.Practices.EnterpriseLibrary.Logging" fileName="app.log" formatter="Text" /></listeners>
//     <formatters><add name="Text" type="...TextFormatter, Microsoft.Practices.EnterpriseLibrary.Logging" template="{message}" /></formatters>
//     <categorySources><add name="General" switchValue="All"><listeners><add name="File" /></listeners></add></categorySources>
//     <specialSources><allEvents name="All Events" switchValue="All" /><notProcessed .../><errors ...><listeners>...</listeners></errors></specialSources>
//   </loggingConfiguration>
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Configuration
{
    public abstract class NamedElement
    {
        public string Name { get; set; }

        /// <summary>Sets the public properties from the element's attributes; returns the attributes left over.</summary>
        internal virtual Dictionary<string, string> Read(XElement element)
        {
            var rest = element.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value);
            foreach (var p in XmlProperties(GetType()))
            {
                string value;
                if (!rest.TryGetValue(AttributeName(p), out value))
                    continue;
                rest.Remove(AttributeName(p));
                p.SetValue(this, Parse(p.PropertyType, value), null);
            }
            // Attributes that match no property are returned here, and only
            // TraceListenerData.Create passes them on, to a CustomTraceListenerData. Every other
            // caller in this stub drops them silently, whereas a System.Configuration section
            // throws ConfigurationErrorsException on an unrecognized attribute.
            return rest;
        }

        internal virtual void Write(XmlWriter writer)
        {
            foreach (var p in XmlProperties(GetType()))
            {
                object value = p.GetValue(this, null);
                if (value != null)
                    writer.WriteAttributeString(AttributeName(p), value is Type ? ((Type)value).AssemblyQualifiedName : Convert.ToString(value, CultureInfo.InvariantCulture));
            }
        }

        static IEnumerable<PropertyInfo> XmlProperties(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0
                    && (p.PropertyType == typeof(string) || p.PropertyType == typeof(Type) || p.PropertyType == typeof(bool)
                        || p.PropertyType == typeof(int) || p.PropertyType.IsEnum))
                .OrderBy(p => p.Name == "Name" ? 0 : 1);
        }

        static string AttributeName(PropertyInfo p)
        {
            switch (p.Name)
            {
                case "InitData": return "initializeData";
                case "DefaultLevel": return "switchValue";
                case "AutoFlush": return "autoflush";
                default: return char.ToLowerInvariant(p.Name[0]) + p.Name.Substring(1);
            }
        }

        internal static object Parse(Type type, string value)
        {
            if (type == typeof(string))
                return value;
            if (type == typeof(Type))
            {
                if (string.IsNullOrEmpty(value))
                    return null;
                Type t = Type.GetType(value, false);
                if (t == null)
                    throw new ConfigurationErrorsException(string.Format("The type '{0}' cannot be loaded.", value));
                return t;
            }
            if (type.IsEnum)
                return Enum.Parse(type, value, true);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Elements kept in order and found by name.</summary>
    public class NamedElementCollection<T> : IEnumerable<T> where T : NamedElement
    {
        readonly List<T> items = new List<T>();

        public int Count { get { return items.Count; } }

        public T this[int index] { get { return items[index]; } }

        /// <summary>Adds the element, replacing one of the same name.</summary>
        public void Add(T element)
        {
            int i = items.FindIndex(e => e.Name == element.Name);
            if (i >= 0)
                items[i] = element;
            else
                items.Add(element);
        }

        public T Get(string name)
        {
            return items.FirstOrDefault(e => e.Name == name);
        }

        public bool Contains(string name)
        {
            return Get(name) != null;
        }

        public void Remove(string name)
        {
            items.RemoveAll(e => e.Name == name);
        }

        public void Clear()
        {
            items.Clear();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class TraceListenerReferenceData : NamedElement
    {
        public TraceListenerReferenceData()
        {
        }

        public TraceListenerReferenceData(string name)
        {
            Name = name;
        }
    }

    /// <summary>A category source: the listeners that receive entries of one category.</summary>
    public class TraceSourceData : NamedElement
    {
        public TraceSourceData()
        {
            DefaultLevel = SourceLevels.All;
            AutoFlush = true;
            TraceListeners = new NamedElementCollection<TraceListenerReferenceData>();
        }

        public TraceSourceData(string name, SourceLevels defaultLevel)
            : this(name, defaultLevel, true)
        {
        }

        public TraceSourceData(string name, SourceLevels defaultLevel, bool autoFlush)
            : this()
        {
            Name = name;
            DefaultLevel = defaultLevel;
            AutoFlush = autoFlush;
        }

        public SourceLevels DefaultLevel { get; set; }
        public bool AutoFlush { get; set; }
        public NamedElementCollection<TraceListenerReferenceData> TraceListeners { get; private set; }

        internal override Dictionary<string, string> Read(XElement element)
        {
            var rest = base.Read(element);
            TraceListeners.Clear();
            var listeners = element.Element("listeners");
            if (listeners != null)
                foreach (var add in listeners.Elements("add"))
                    TraceListeners.Add(new TraceListenerReferenceData((string)add.Attribute("name")));
            return rest;
        }

        internal override void Write(XmlWriter writer)
        {
            base.Write(writer);
            writer.WriteStartElement("listeners");
            foreach (var r in TraceListeners)
            {
                writer.WriteStartElement("add");
                writer.WriteAttributeString("name", r.Name);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }

    public class SpecialTraceSourcesData
    {
        public SpecialTraceSourcesData()
            : this(new TraceSourceData("All Events", SourceLevels.All),
                   new TraceSourceData("Unprocessed Category", SourceLevels.All),
                   new TraceSourceData("Logging Errors & Warnings", SourceLevels.All))
        {
        }

        public SpecialTraceSourcesData(TraceSourceData allEventsTraceSource, TraceSourceData notProcessedTraceSource, TraceSourceData errorsTraceSource)
        {
            AllEventsTraceSource = allEventsTraceSource;
            NotProcessedTraceSource = notProcessedTraceSource;
            ErrorsTraceSource = errorsTraceSource;
        }

        public TraceSourceData AllEventsTraceSource { get; set; }
        public TraceSourceData NotProcessedTraceSource { get; set; }
        public TraceSourceData ErrorsTraceSource { get; set; }
    }

    /// <summary>Describes one trace listener: its type and how it is built.</summary>
    public class TraceListenerData : NamedElement
    {
        public TraceListenerData()
        {
            Filter = SourceLevels.All;
        }

        public Type Type { get; set; }
        public TraceOptions TraceOutputOptions { get; set; }
        public SourceLevels Filter { get; set; }

        public Type ListenerDataType
        {
            get { return GetType(); }
        }

        public TraceListener BuildTraceListener(LoggingSettings settings)
        {
            TraceListener listener = CoreBuildTraceListener(settings);
            listener.Name = Name;
            listener.TraceOutputOptions = TraceOutputOptions;
            if (Filter != SourceLevels.All)
                listener.Filter = new EventTypeFilter(Filter);
            return listener;
        }

        protected virtual TraceListener CoreBuildTraceListener(LoggingSettings settings)
        {
            if (Type == null)
                throw new ConfigurationErrorsException(string.Format("No type given for trace listener '{0}'.", Name));
            return (TraceListener)Activator.CreateInstance(Type);
        }

        internal override void Write(XmlWriter writer)
        {
            base.Write(writer);
            writer.WriteAttributeString("listenerDataType", GetType().AssemblyQualifiedName);
        }

        /// <summary>Creates the data object an &lt;add&gt; element of &lt;listeners&gt; describes.</summary>
        internal static TraceListenerData Create(XElement element)
        {
            var dataTypeName = (string)element.Attribute("listenerDataType");
            var listenerType = (Type)Parse(typeof(Type), (string)element.Attribute("type"));
            Type dataType;
            if (!string.IsNullOrEmpty(dataTypeName))
                dataType = (Type)Parse(typeof(Type), dataTypeName);
            else if (listenerType == typeof(FlatFileTraceListener))
                dataType = typeof(FlatFileTraceListenerData);
            else if (listenerType == typeof(FormattedEventLogTraceListener))
                dataType = typeof(FormattedEventLogTraceListenerData);
            else
            {
                var attr = listenerType == null ? null
                    : (ConfigurationElementTypeAttribute)Attribute.GetCustomAttribute(listenerType, typeof(ConfigurationElementTypeAttribute));
                dataType = attr != null ? attr.ConfigurationType : typeof(CustomTraceListenerData);
            }
            var data = (TraceListenerData)Activator.CreateInstance(dataType);
            var rest = data.Read(element);
            rest.Remove("listenerDataType");
            var custom = data as CustomTraceListenerData;
            if (custom != null)
                foreach (var a in rest)
                    custom.Attributes[a.Key] = a.Value;
            return data;
        }
    }

    /// <summary>A listener of the application's own type, built with its parameterless or (initializeData) constructor.</summary>
    public class CustomTraceListenerData : TraceListenerData
    {
        public CustomTraceListenerData()
        {
            Attributes = new NameValueCollection();
        }

        public string Formatter { get; set; }
        public string InitData { get; set; }
        public NameValueCollection Attributes { get; private set; }

        protected override TraceListener CoreBuildTraceListener(LoggingSettings settings)
        {
            if (Type == null)
                throw new ConfigurationErrorsException(string.Format("No type given for trace listener '{0}'.", Name));
            var listener = (TraceListener)(string.IsNullOrEmpty(InitData)
                ? Activator.CreateInstance(Type)
                : Activator.CreateInstance(Type, InitData));
            foreach (string key in Attributes)
                listener.Attributes[key] = Attributes[key];
            var custom = listener as CustomTraceListener;
            if (custom != null)
                custom.Formatter = settings.BuildFormatter(Formatter);
            return listener;
        }

        internal override void Write(XmlWriter writer)
        {
            base.Write(writer);
            foreach (string key in Attributes)
                writer.WriteAttributeString(key, Attributes[key]);
        }
    }

    /// <summary>Writes formatted entries to a text file.</summary>
    public class FlatFileTraceListenerData : TraceListenerData
    {
        public FlatFileTraceListenerData()
        {
            Type = typeof(FlatFileTraceListener);
            FileName = "trace.log";
            Header = "----------------------------------------";
            Footer = "----------------------------------------";
        }

        public string FileName { get; set; }
        public string Header { get; set; }
        public string Footer { get; set; }
        public string Formatter { get; set; }

        protected override TraceListener CoreBuildTraceListener(LoggingSettings settings)
        {
            return new FlatFileTraceListener(FileName, Header, Footer, settings.BuildFormatter(Formatter));
        }
    }

    /// <summary>Writes formatted entries to a system event log.</summary>
    public class FormattedEventLogTraceListenerData : TraceListenerData
    {
        public FormattedEventLogTraceListenerData()
        {
            Type = typeof(FormattedEventLogTraceListener);
            Log = "Application";
        }

        public string Source { get; set; }
        public string Log { get; set; }
        public string MachineName { get; set; }
        public string Formatter { get; set; }

        protected override TraceListener CoreBuildTraceListener(LoggingSettings settings)
        {
            return new FormattedEventLogTraceListener(Source, Log, MachineName, settings.BuildFormatter(Formatter));
        }
    }

    public class FormatterData : NamedElement
    {
        public Type Type { get; set; }

        public virtual ILogFormatter BuildFormatter()
        {
            return (ILogFormatter)Activator.CreateInstance(Type);
        }
    }

    public class TextFormatterData : FormatterData
    {
        public TextFormatterData()
        {
            Type = typeof(TextFormatter);
        }

        public TextFormatterData(string name, string template)
            : this()
        {
            Name = name;
            Template = template;
        }

        public string Template { get; set; }

        public override ILogFormatter BuildFormatter()
        {
            return new TextFormatter(Template);
        }
    }

    /// <summary>A filter: LogEnabledFilter (enabled) or PriorityFilter (minimumPriority, maximumPriority).</summary>
    public class LogFilterData : NamedElement
    {
        public LogFilterData()
        {
            Enabled = true;
            MaximumPriority = int.MaxValue;
        }

        public Type Type { get; set; }
        public bool Enabled { get; set; }
        public int MinimumPriority { get; set; }
        public int MaximumPriority { get; set; }

        public ILogFilter BuildFilter()
        {
            if (Type == typeof(LogEnabledFilter))
                return new LogEnabledFilter(Name, Enabled);
            if (Type == typeof(PriorityFilter))
                return new PriorityFilter(Name, MinimumPriority, MaximumPriority);
            // This stub builds only LogEnabledFilter and PriorityFilter and throws for any other
            // filter type. Enterprise Library also builds category filters and custom filters from
            // their configuration data.
            throw new ConfigurationErrorsException(string.Format("Unknown log filter type '{0}'.", Type));
        }
    }

    /// <summary>The "loggingConfiguration" section.</summary>
    public class LoggingSettings : ConfigurationSection
    {
        public const string SectionName = "loggingConfiguration";

        public LoggingSettings()
            : this(null, true, null)
        {
        }

        public LoggingSettings(string name)
            : this(name, true, null)
        {
        }

        public LoggingSettings(string name, bool tracingEnabled, string defaultCategory)
        {
            Name = name;
            TracingEnabled = tracingEnabled;
            DefaultCategory = defaultCategory;
            LogWarningsWhenNoCategoriesMatch = true;
            TraceListeners = new NamedElementCollection<TraceListenerData>();
            Formatters = new NamedElementCollection<FormatterData>();
            LogFilters = new NamedElementCollection<LogFilterData>();
            TraceSources = new NamedElementCollection<TraceSourceData>();
            SpecialTraceSources = new SpecialTraceSourcesData();
        }

        public string Name { get; set; }
        public bool TracingEnabled { get; set; }
        public string DefaultCategory { get; set; }
        public bool LogWarningsWhenNoCategoriesMatch { get; set; }
        public NamedElementCollection<TraceListenerData> TraceListeners { get; private set; }
        public NamedElementCollection<FormatterData> Formatters { get; private set; }
        public NamedElementCollection<LogFilterData> LogFilters { get; private set; }
        public NamedElementCollection<TraceSourceData> TraceSources { get; private set; }
        public SpecialTraceSourcesData SpecialTraceSources { get; set; }

        public static LoggingSettings GetLoggingSettings(IConfigurationSource configurationSource)
        {
            return (LoggingSettings)configurationSource.GetSection(SectionName);
        }

        /// <summary>Builds the named formatter; none for a null or empty name.</summary>
        public ILogFormatter BuildFormatter(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            FormatterData data = Formatters.Get(name);
            if (data == null)
                throw new ConfigurationErrorsException(string.Format("The formatter '{0}' is not configured.", name));
            return data.BuildFormatter();
        }

        protected override void DeserializeSection(XmlReader reader)
        {
            ReadXml(reader);
        }

        public void ReadXml(XmlReader reader)
        {
            reader.MoveToContent();
            var root = (XElement)XNode.ReadFrom(reader);

            Name = (string)root.Attribute("name");
            TracingEnabled = (bool?)root.Attribute("tracingEnabled") ?? true;
            DefaultCategory = (string)root.Attribute("defaultCategory");
            LogWarningsWhenNoCategoriesMatch = (bool?)root.Attribute("logWarningsWhenNoCategoriesMatch") ?? true;

            TraceListeners.Clear();
            // Only the listeners, formatters, logFilters, categorySources and specialSources
            // children are read, and any other child element is skipped without error in this
            // stub. A System.Configuration section instead throws on an unrecognized element.
            foreach (var add in Children(root, "listeners"))
                TraceListeners.Add(TraceListenerData.Create(add));

            Formatters.Clear();
            foreach (var add in Children(root, "formatters"))
            {
                var type = (Type)NamedElement.Parse(typeof(Type), (string)add.Attribute("type"));
                FormatterData data = type == typeof(TextFormatter) ? new TextFormatterData() : new FormatterData();
                data.Read(add);
                Formatters.Add(data);
            }

            LogFilters.Clear();
            foreach (var add in Children(root, "logFilters"))
            {
                var data = new LogFilterData();
                data.Read(add);
                LogFilters.Add(data);
            }

            TraceSources.Clear();
            foreach (var add in Children(root, "categorySources"))
            {
                var data = new TraceSourceData();
                data.Read(add);
                TraceSources.Add(data);
            }

            SpecialTraceSources = new SpecialTraceSourcesData();
            var special = root.Element("specialSources");
            if (special != null)
            {
                SpecialTraceSources.AllEventsTraceSource = ReadSource(special.Element("allEvents"), SpecialTraceSources.AllEventsTraceSource);
                SpecialTraceSources.NotProcessedTraceSource = ReadSource(special.Element("notProcessed"), SpecialTraceSources.NotProcessedTraceSource);
                SpecialTraceSources.ErrorsTraceSource = ReadSource(special.Element("errors"), SpecialTraceSources.ErrorsTraceSource);
            }
        }

        static IEnumerable<XElement> Children(XElement root, string name)
        {
            var e = root.Element(name);
            return e == null ? Enumerable.Empty<XElement>() : e.Elements("add");
        }

        static TraceSourceData ReadSource(XElement element, TraceSourceData defaultSource)
        {
            if (element == null)
                return defaultSource;
            var data = new TraceSourceData();
            data.Read(element);
            return data;
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(SectionName);
            if (Name != null)
                writer.WriteAttributeString("name", Name);
            writer.WriteAttributeString("tracingEnabled", TracingEnabled ? "true" : "false");
            if (DefaultCategory != null)
                writer.WriteAttributeString("defaultCategory", DefaultCategory);
            writer.WriteAttributeString("logWarningsWhenNoCategoriesMatch", LogWarningsWhenNoCategoriesMatch ? "true" : "false");
            WriteCollection(writer, "listeners", TraceListeners);
            WriteCollection(writer, "formatters", Formatters);
            WriteCollection(writer, "logFilters", LogFilters);
            WriteCollection(writer, "categorySources", TraceSources);
            writer.WriteStartElement("specialSources");
            WriteSource(writer, "allEvents", SpecialTraceSources.AllEventsTraceSource);
            WriteSource(writer, "notProcessed", SpecialTraceSources.NotProcessedTraceSource);
            WriteSource(writer, "errors", SpecialTraceSources.ErrorsTraceSource);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        static void WriteCollection<T>(XmlWriter writer, string name, IEnumerable<T> items) where T : NamedElement
        {
            writer.WriteStartElement(name);
            foreach (var item in items)
            {
                writer.WriteStartElement("add");
                item.Write(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        static void WriteSource(XmlWriter writer, string name, TraceSourceData source)
        {
            if (source == null)
                return;
            writer.WriteStartElement(name);
            source.Write(writer);
            writer.WriteEndElement();
        }
    }
}
