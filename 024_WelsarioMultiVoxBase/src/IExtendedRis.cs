using System;
using System.Collections.Generic;
using Welsario.MultiVox.Info;
namespace Welsario.MultiVox.Base
{
	public interface IExtendedRis
	{
		/// <summary>
		/// Получение списка неструтурированных отчетов
		/// </summary>
		/// <param name="examId"></param>
		/// <returns></returns>
		TextReport[] GetPlainTextReports(Guid examId);
		/// <summary>
		/// Получить полный текстовый контент предварительно полученного неструктурированного отчета
		/// </summary>
		/// <param name="reportId"></param>
		/// <returns></returns>
		string GetPlainTextReportContent(Guid reportId);
		/// <summary>
		/// Выбор ImageID по StudyID или ExamID
		/// </summary>
		/// <param name="idType"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		Guid[] QueryImages(ExamStudyQueryIDType idType, string id);
		/// <summary>
		/// Narrows the given image IDs to those matching the filter flags.
		/// </summary>
		Guid[] FilterImages(Guid[] guids, ImageFilterParams filter);
		/// <summary>
		/// Получить список комнат по коду отделения, коды комнат состоят из кода отделения. (Package Level Security)
		/// </summary>
		/// <param name="departmentCode"></param>
		/// <returns></returns>
		Room[] GetRoomsForDepartment(string departmentCode);

		/// <summary>
		///  Получить список подчинённых описателей снимка
		/// </summary>
		/// <param name="exam"></param>
		/// <returns></returns>
		BulkData[] GetExamBulkDatas(Guid exam);
		/// <summary>
		/// Получить список подчинённых описателей снимка
		/// </summary>
		/// <param name="Patient"></param>
		/// <returns></returns>
		BulkData[] GetPatientBulkDatas(Guid patient);
		/// <summary>
		/// Получить список отделений сответствующих модальности
		/// </summary>
		/// <param name="modalityDicomName"></param>
		/// <returns></returns>
		Department[] GetDepartmentsForModality(string modalityDicomName);
		/// <summary>
		/// Извлечение ID исследования в зависимости от переданного типа и формата ID
		/// </summary>
		/// <param name="idType"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		Guid GetExam(ExamStudyQueryIDType idType, string id);
		/// <summary>
		/// Получить права к серии
		/// </summary>
		/// <param name="idType"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		bool CheckQueueRec(ExamStudyQueryIDType idType, string id);
		/// <summary>
		/// Сброс прав серии для текущего пользователя
		/// </summary>
		/// <param name="series"></param>
		/// <param name="rights"></param>
		void UpdateSeriesDBInfo(System.Guid series, SeriesDBInfo rights);
		/// <summary>
		/// Получить источник фалов. Для каждого элемента массива результата имеем свой источник файлов
		/// из неровного массива ID файлов
		/// </summary>
		/// <param name="guid"></param>
		/// <returns></returns>
		FileSource[] GetFileSources(Guid[] fileGuids);
		/// <summary>
		/// Получить содержимое структурированного отчета
		/// </summary>
		/// <param name="studyReport"></param>
		/// <returns></returns>
		string GetReportString(Guid studyReport);
		/// <summary>
		/// Получить очередь рек с исследованиями
		/// </summary>
		/// <param name="modality"></param>
		/// <param name="roomNumber"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		QueueRecInfo[] GetQueueRecsWithExams(string departmentID, string roomNumber, DateTime date);
	    /// <summary>
	    /// Returns a compressed thumbnail, so that images do not have to be decoded fully.
	    /// </summary>
	    byte[] GetThumbnailCompressed(Guid imageID);
	    /// <summary>
	    /// Attaches a descriptor to the image with the given ID.
	    /// </summary>
	    void StoreBulkData(Guid imageId, BulkData data);

	    /// <summary>
	    /// Each pair holds a series ID and a timestamp; progress is reported through
	    /// localCacheReport.
	    /// </summary>
	    void ForceConstructionImagesAppend(
            ILocalCacheReport localCacheReport, 
            KeyValuePair<Guid, System.DateTime>[] series);
	}
}
