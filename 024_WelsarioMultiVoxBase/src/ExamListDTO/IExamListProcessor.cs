using Welsario.MultiVox.Base.DTO;
using System;

namespace Welsario.MultiVox.Base.ExamListDTO
{
    /// <summary>
    /// Exam list queries: the departments a user is limited to, the rooms in chosen departments
    /// (all rooms when none are given), and the exams held in chosen rooms within a date range.
    /// </summary>
    public interface IExamListProcessor
    {
        /// <summary>
        /// Ограничить отделения для определенного пользователя
        /// </summary>
        /// <param name="userID">Кого мы ограничиваем</param>
        /// <returns></returns>
        Department[] GetDepartmentsForUser(Guid userID);
        /// <summary>
        /// Список исследований для интересующих комнат. А так же в определенный диапазон дат
        /// </summary>
        /// <param name="rooms">Какие комнаты мы хотим получить</param>
        /// <param name="fromDate">От какой даты</param>
        /// <param name="toDate">По какую дату</param>
        /// <returns></returns>
        Exam[] GetExams(Guid[] rooms, DateTime fromDate, DateTime toDate);
        /// <summary>
        /// Получить все комнаты по отделениям. Если отделения не указаны, то все комнаты по всем отделениям.
        /// </summary>
        /// <param name="departmentoIDs">Список наших отделений</param>
        /// <returns></returns>
        Room[] GetRooms(Guid[] departmentoIDs);
    }
}
