// Stand-in for Microsoft.Practices.EnterpriseLibrary.Logging.Formatters (Enterprise Library is not
// served): the text formatter that fills a template with a log entry's fields.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Formatters
{
    public interface ILogFormatter
    {
        string Format(LogEntry log);
    }

    /// <summary>
    /// Replaces tokens such as {timestamp}, {timestamp(format)}, {message}, {category}, {severity},
    /// {keyvalue(key)} and {dictionary({key} - {value})} in a template.
    /// </summary>
    public class TextFormatter : ILogFormatter
    {
        public const string DefaultTemplate =
            "Timestamp: {timestamp}{newline}Message: {message}{newline}Category: {category}{newline}Priority: {priority}{newline}" +
            "EventId: {eventid}{newline}Severity: {severity}{newline}Title:{title}{newline}Machine: {machine}{newline}" +
            "App Domain: {appDomain}{newline}ProcessId: {processId}{newline}Process Name: {processName}{newline}" +
            "Thread Name: {threadName}{newline}Win32 ThreadId:{win32ThreadId}{newline}Extended Properties: {dictionary({key} - {value}{newline})}";

        static readonly Regex token = new Regex(@"\{(\w+)(?:\(([^)]*)\))?\}");

        public TextFormatter()
            : this(null)
        {
        }

        public TextFormatter(string template)
        {
            Template = string.IsNullOrEmpty(template) ? DefaultTemplate : template;
        }

        public string Template { get; private set; }

        public string Format(LogEntry log)
        {
            string text = Template;
            const string dictStart = "{dictionary(";
            var dictionaries = new List<string>();
            int start;
            while ((start = text.IndexOf(dictStart, StringComparison.Ordinal)) >= 0)
            {
                int end = text.IndexOf(")}", start + dictStart.Length, StringComparison.Ordinal);
                if (end < 0)
                    break;
                string itemTemplate = text.Substring(start + dictStart.Length, end - start - dictStart.Length)
                    .Replace("{newline}", Environment.NewLine).Replace("{tab}", "\t");
                var sb = new StringBuilder();
                if (log.ExtendedProperties != null)
                    foreach (var item in log.ExtendedProperties)
                        sb.Append(itemTemplate.Replace("{key}", item.Key).Replace("{value}", Convert.ToString(item.Value, CultureInfo.CurrentCulture)));
                dictionaries.Add(sb.ToString());
                text = text.Substring(0, start) + "\u0001" + text.Substring(end + 2);
            }
            text = token.Replace(text, m => Value(log, m.Groups[1].Value, m.Groups[2].Success ? m.Groups[2].Value : null) ?? m.Value);
            foreach (string d in dictionaries)
            {
                int i = text.IndexOf('\u0001');
                text = text.Substring(0, i) + d + text.Substring(i + 1);
            }
            return text;
        }

        static string Value(LogEntry log, string name, string arg)
        {
            // Any token this switch does not name gives null, so the token stays in the output
            // unchanged. That includes Enterprise Library's {property(name)}, which there is
            // replaced by the value of the named LogEntry property, but which this stub leaves as
            // written.
            switch (name.ToLowerInvariant())
            {
                case "timestamp":
                    if (arg == null)
                        return log.TimeStamp.ToString(CultureInfo.CurrentCulture);
                    if (arg.StartsWith("local:", StringComparison.OrdinalIgnoreCase))
                        return log.TimeStamp.ToLocalTime().ToString(arg.Substring(6), CultureInfo.CurrentCulture);
                    if (arg.Equals("local", StringComparison.OrdinalIgnoreCase))
                        return log.TimeStamp.ToLocalTime().ToString(CultureInfo.CurrentCulture);
                    return log.TimeStamp.ToString(arg, CultureInfo.CurrentCulture);
                case "message": return log.Message;
                case "category": return string.Join(", ", log.CategoriesStrings);
                case "priority": return log.Priority.ToString(CultureInfo.InvariantCulture);
                case "eventid": return log.EventId.ToString(CultureInfo.InvariantCulture);
                case "severity": return log.Severity.ToString();
                case "title": return log.Title;
                case "machine": case "localmachine": return log.MachineName;
                case "appdomain": case "localappdomain": return log.AppDomainName;
                case "processid": case "localprocessid": return log.ProcessId;
                case "processname": case "localprocessname": return log.ProcessName;
                case "threadname": return log.ManagedThreadName;
                case "win32threadid": return log.Win32ThreadId;
                case "activity": return log.ActivityId.ToString("D", CultureInfo.InvariantCulture);
                case "newline": return Environment.NewLine;
                case "tab": return "\t";
                case "keyvalue":
                    object value;
                    return arg != null && log.ExtendedProperties != null && log.ExtendedProperties.TryGetValue(arg, out value)
                        ? Convert.ToString(value, CultureInfo.CurrentCulture) : string.Empty;
                default: return null;
            }
        }
    }
}
