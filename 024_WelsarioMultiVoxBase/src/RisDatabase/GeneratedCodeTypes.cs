using System;
using Welsario.MultiVox.Base.DTO;
using Welsario.MultiVox.Base.Rights;
using Welsario.DbConnection;

namespace Welsario.MultiVox.Base.RisDatabase
{
    /// <summary>
    /// Opens the RIS database connection, either from ConnectionInfo or from a raw connection
    /// string; the other RIS queries depend on it.
    /// </summary>
    public interface IDBConnect
    {
        /// <summary>
        /// Соединиться с базой MS SQL Server данных на основании ConnectionInfo
        /// </summary>
        void Connect(ConnectionInfo connectionInfo);

        /// <summary>
        /// Соединиться с базой MS SQL Server данных на основании строки соединения
        /// </summary>
        void Connect(String connectionString);
    }

    /// <summary>
    /// Read access to the RIS database. Patient searches return arrays, because several patients
    /// can share a card code or a full name. QueryExam returns null when no exam matches the code.
    /// Image lists are filtered by the given RisImageControlRights, so the same exam can yield
    /// fewer ids for a user with fewer rights. Thumbnails come back as raw bytes keyed by image id.
    /// </summary>
    public interface IDataBaseAccess
    {
        /// <summary>
        /// Поиск пациента по карте
        /// </summary>
        /// <param name="cardCode">код карты</param>
        /// <returns>пациенты с указанным кодом карты</returns>
        Patient[] QueryByCard(string cardCode);

        /// <summary>
        /// Поиск пациентов по имени, фамилии, отчеству
        /// </summary>
        /// <param name="lastName">фамилия</param>
        /// <param name="firstName">имя</param>
        /// <param name="middleName">отчество</param>
        /// <returns>найденные пациенты, которые удовлетворяют условиям поиска (фамилия, имя, отчество) </returns>
        Patient[] QueryByName(string lastName, string firstName, string middleName);

        /// <summary>
        /// Поиск исследования по его внешнему коду
        /// </summary>
        /// <param name="idType">тип идентификации (внешний код или код группы исследований)</param>
        /// <param name="code">внешний код исследования или код группы исследований (ResearchGroup, все исследования с одним внешним кодом объединяются в группы RG)</param>
        /// <returns></returns>
        Guid? QueryExam(ExamStudyQueryIDType idType, string code);

        /// <summary>
        /// Получить пациента из базы МИС по id
        /// </summary>
        /// <param name="patientID"></param>
        Patient GetPatient(Guid patientID);

        #region Exams

        /// <summary>
        /// Получить массив исследований пациента
        /// </summary>
        /// <param name="patID"></param>
        /// <returns></returns>
        Exam[] GetExams(Guid patID);

        /// <summary>
        /// Получить конкретное исследование по id исследования
        /// </summary>
        /// <param name="exam"></param>
        /// <returns></returns>
        Exam GetExam(Guid exam);

        /// <summary>
        /// Получить массив исследований пациента
        /// </summary>
        /// <param name="examID"></param>
        /// <returns></returns>
        Study[] GetStudies(Guid examID);

        #endregion

        #region Images

        /// <summary>
        /// Получить идентификаторы снимков, соответствующих указанному исследованию
        /// </summary>
        /// <param name="examID"></param>
        /// <returns></returns>
        Guid[] GetImages(Guid examID, RisImageControlRights rights);

        /// <summary>
        /// Получить превьюшку для картинки
        /// </summary>
        /// <param name="imageID"></param>
        /// <returns></returns>
        byte[] GetImageThumbnail(Guid imageID);

        #endregion
    }

    /// <summary>
    /// Interface for resolver between application global id and database id
    /// </summary>
    public interface IExamResolver
    {
        /// <summary>
        /// Resolve IDs for exam
        /// </summary>
        /// <param name="searchType">Input search type</param>
        /// <param name="id">ID of study</param>
        /// <returns>Exam indentificators</returns>
        Exam ResolveExam(SearchType searchType, int id);

        /// <summary>
        /// Resolve IDs for exam
        /// </summary>
        /// <param name="searchType">Input search type</param>
        /// <param name="id">ID of study</param>
        /// <returns>Exam indentificators</returns>
        Exam ResolveExam(SearchType searchType, string id);
    }

    /// <summary>
    /// Тип запроса получения исследования из БД СИ
    /// </summary>
    public enum SearchType
    {
        /// <summary>
        /// По внутреннему id исследования СИ
        /// </summary>
        StudyID = 0,

        /// <summary>
        /// По внутреннему id исследования пользователя из списка исследований АРМ ЛПУ
        /// </summary>
        StudyUserID,

        /// <summary>
        /// по внешнему id исследования АРМ ЛПУ
        /// </summary>
        StudyExternalID,

        /// <summary>
        /// по внутреннему id исследования пациента из списка исследований АРМ ЛПУ
        /// </summary>
        ExamID,

        /// <summary>
        /// по внешнему id исследования пациента из списка исследований АРМ ЛПУ
        /// </summary>
        ExamExternalID,

        /// <summary>
        /// По внешнему коду группы исследований из списка исследований
        /// </summary>
        ExamOID,
    }
}
