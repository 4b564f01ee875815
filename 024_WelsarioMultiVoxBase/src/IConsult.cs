using System;
namespace Welsario.MultiVox.Base
{
	/// <summary>
	/// Представление консультаций клиентского уровня
	/// </summary>
	public interface IConsult
	{
		/// <summary>
		/// Must be called before the other members; Connected reports whether the connection is up.
		/// </summary>
		void Connect();
		bool Connected { get; }
		/// <summary>
		/// Чтение консультаций пользователя
		/// </summary>
		/// <param name="userId"></param>
		/// <returns></returns>
		Consultation[] GetConsultations(System.Guid userId);
		/// <summary>
		/// Создание консультации, и назначение текущего пользователя инициатором
		/// </summary>
		/// <returns></returns>
		System.Guid CreateConsultation(Consultation consultation);
		/// <summary>
		/// Обновление параметров консультации, а также разрешенных групп и пользователей
		/// </summary>
		/// <param name="consultation"></param>
		void UpdateConsultation(Consultation consultation);
		/// <summary>
		/// Groups that can be granted access to a consultation.
		/// </summary>
		ConsultGroup[] GetConsultGroups();
		/// <summary>
		/// Users that can be granted access to a consultation.
		/// </summary>
		ConsultUser[] GetConsultUsers();
		/// <summary>
		/// Активация текущего пользователя в консультации
		/// </summary>
		/// <param name="consultationID"></param>
		/// <param name="userID"></param>
		void Participate(System.Guid consultationID, System.Guid userID);
		/// <summary>
		/// Добавление сообщения в консультацию
		/// </summary>
		/// <param name="consultationID"></param>
		/// <param name="message"></param>
		/// <param name="snapShot"></param>
		/// <param name="snapShotMetadata"></param>
		void AddMessage(System.Guid userId, System.Guid messageID, System.Guid consultationID, string message,
			byte[] snapShot, string snapShotMetadata);
		/// <summary>
		/// A null offset requests every message; otherwise only messages after the given UTC time
		/// are returned.
		/// </summary>
		ConsultMessage[] GetMessages(System.Guid consultationID, DateTime? offsetUTC);
		/// <summary>
		/// Lets a caller detect new messages without fetching the whole message list.
		/// </summary>
		System.Guid GetLastMessageID(System.Guid consultationID);
		/// <summary>
		/// Snapshot bytes are fetched separately by message ID so that message lists stay small.
		/// </summary>
		ConsultMessageSnapshot GetMessageSnapshot(System.Guid messageID);
	}
}
