using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace Welsario.EntLib.Logging.Interfaces
{
    /// <summary>
    /// Collect logs throw queque
    /// </summary>
    public interface ILogCollector
    {
        /// <summary>
        /// Reports whether entries can be accepted.
        /// </summary>
        bool Ready();
        void EnqueueLog(LogEntry entry);
    }
}
