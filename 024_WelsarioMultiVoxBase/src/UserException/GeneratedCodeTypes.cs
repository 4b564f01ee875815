using System;

namespace Welsario.MultiVox.Base.UserException
{
    /// <summary>
    /// Этот интерфейс указыает о том, что эксепш предоставляет информацию для пользовательского сообщения
    /// </summary>
    public interface IUserExceptionMessage
    {
        /// <summary>
        /// Text meant to be shown to the user rather than the technical exception message.
        /// </summary>
        String UserMessage { get; }
    }

    /// <summary>
    /// Shows an exception to the user as an error message.
    /// </summary>
    public interface IUserMessageDisplay
    {
        /// <summary>
        /// Отобразить пользователю сообщение об ошибке
        /// </summary>
        void Display(Exception exception);
    }
}
