using System;
namespace Welsario.MultiVox.Base
{
	/// <summary>
	/// Server-side counterpart of IConsult, where the user ID is passed explicitly on each call.
	/// </summary>
	public interface IConsultProcessor
	{
		/// <summary>
		/// Must be called before any other member, with the database connection string.
		/// </summary>
		void Connect(string connectionString);
		/// <summary>
		/// Добавление сообщения в консультацию
		/// </summary>
		/// <returns></returns>
		void AddMessage(System.Guid userID, System.Guid messageID, System.Guid consultationID, string message, byte[] snapShot, string snapShotMetadata);
		/// <summary>
		/// Активация консультации пользователем, если пользователь имеет право участвовать. Информация о том, что пользователь участвует в консультации
		/// записывается в базу.
		/// </summary>
		/// <param name="consultationID"></param>
		/// <param name="userID"></param>
		void ConsultParticipation(System.Guid consultationID, System.Guid userID);
		/// <summary>
		/// Создание новой консультации
		/// </summary>
		/// <returns></returns>
		System.Guid CreateConsultation(System.Guid userID, Consultation consultation);
		/// <summary>
		/// Получение списка консультаций, созданных пользователем, а также тех, к которым открыт доступ как пользователю, так и группе, к которой принадлежит пользователь
		/// или напрямую пользователю. Если установлен фильтр, то только из представленного списка
		/// </summary>
		/// <param name="userID"></param>
		/// <returns></returns>
		Consultation[] GetConsultations(System.Guid userID, bool filterByAuthor, bool filterByGranted, System.Guid[] consultsFilter);
		/// <summary>
		/// Overload without the consultation filter, so it is not restricted to a given list of
		/// IDs.
		/// </summary>
		Consultation[] GetConsultations(System.Guid userID, bool filterByAuthor, bool filterByGranted);
		/// <summary>
		/// ID of the latest message, used to poll for new messages cheaply.
		/// </summary>
		System.Guid GetLastMessageID(System.Guid consultationID);
		/// <summary>
		/// A null offsetUTC returns all messages; otherwise only those after that UTC time.
		/// </summary>
		ConsultMessage[] GetMessages(System.Guid consultationID, DateTime? offsetUTC);
		/// <summary>
		/// Returns the image and metadata that were attached with AddMessage.
		/// </summary>
		ConsultMessageSnapshot GetMessageSnapshot(System.Guid messageID);
		/// <summary>
		/// Обновление информации о консультации, а также разрешенных групп и пользователей
		/// </summary>
		/// <param name="consultation"></param>
		void UpdateConsultation(Consultation consultation);
		/// <summary>
		/// Loads a single consultation by its ID.
		/// </summary>
		Consultation GetConsultation(System.Guid consultation);
	}
}
