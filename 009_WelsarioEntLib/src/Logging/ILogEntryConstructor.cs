using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace Welsario.EntLib.Logging
{
    /// <summary>
    /// Дает механизм конструирования сообщения
    /// </summary>
    public interface ILogEntryConstructor
    {
        /// <summary>
        /// Builds the LogEntry that represents this object.
        /// </summary>
        LogEntry ToLogEntry();
    }
}
