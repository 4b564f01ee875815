using Nailhang;

namespace Welsario.MultiVox.Base.Logs
{
    /// <summary>
    /// Интерфейс для того, чтобы вешаться на слои функциональности, дабы получать сообщения о работе
    /// </summary>
    public interface ILog
    {
        /// <summary>
        /// Сообщение, которое хорошо бы иметь, но в любом случае не буду читать.
        /// </summary>
        void WriteVerbose(object message);

        /// <summary>
        /// выловили некритическую ошибку, продолжаю работу
        /// </summary>
        void WriteInformation(object information);

        /// <summary>
        /// Сообщение об ошибке, критичной для продолжения работы
        /// </summary>
        void WriteError(object error);

        /// <summary>
        /// Сообщение об ошибке, фатальной для работы программы
        /// </summary>
        void WriteCritical(object criticalError);
    }
}
