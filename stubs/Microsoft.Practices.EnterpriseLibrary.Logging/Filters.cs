// Stand-in for Microsoft.Practices.EnterpriseLibrary.Logging.Filters (Enterprise Library is not
// served): filters a log writer asks before writing an entry.
namespace Microsoft.Practices.EnterpriseLibrary.Logging.Filters
{
    public interface ILogFilter
    {
        string Name { get; }
        bool Filter(LogEntry log);
    }

    /// <summary>Turns all logging of a writer on or off.</summary>
    public class LogEnabledFilter : ILogFilter
    {
        public LogEnabledFilter(string name, bool enabled)
        {
            Name = name;
            Enabled = enabled;
        }

        public string Name { get; private set; }
        public bool Enabled { get; set; }

        public bool Filter(LogEntry log)
        {
            return Enabled;
        }
    }

    /// <summary>Lets through entries whose priority lies in [MinimumPriority, MaximumPriority].</summary>
    public class PriorityFilter : ILogFilter
    {
        public PriorityFilter(string name, int minimumPriority, int maximumPriority)
        {
            Name = name;
            MinimumPriority = minimumPriority;
            MaximumPriority = maximumPriority;
        }

        public string Name { get; private set; }
        public int MinimumPriority { get; private set; }
        public int MaximumPriority { get; private set; }

        public bool Filter(LogEntry log)
        {
            return log.Priority >= MinimumPriority && log.Priority <= MaximumPriority;
        }
    }
}
