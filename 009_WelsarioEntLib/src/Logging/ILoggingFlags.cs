/*
 * Read-only switches for debug, verbose and SQL query trace logging.
 */
namespace Welsario.EntLib.Logging
{
    /// <summary>
    /// Флаги логгирования
    /// </summary>
    public interface ILoggingFlags
    {
        bool LogDebug { get; }

        bool LogVerbose { get; }

        bool TraceSQLQueries { get; }
    }
}
