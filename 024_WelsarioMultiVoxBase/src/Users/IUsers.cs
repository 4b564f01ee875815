using System;
using Welsario.MultiVox.Base.DTO;

namespace Welsario.MultiVox.Base.Users
{
    /// <summary>
    /// Checks a login and password against the user base and returns the matching user.
    /// </summary>
    public interface IUsers
    {
        /// <summary>
        /// Проверка пользователя на наличие в базе и зареганность
        /// </summary>
        /// <param name="login">Логин пользователя</param>
        /// <param name="password">Пароль пользователя</param>
        /// <returns>Пользователь</returns>
        User GetUser(String login, String password);
    }
}
