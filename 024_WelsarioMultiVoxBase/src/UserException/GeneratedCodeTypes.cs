using System;

namespace Welsario.MultiVox.Base.UserException
{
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
