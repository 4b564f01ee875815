using System;
using System.IO;
using Welsario.Imaging.Store;
using Welsario.MultiVox.Info;
namespace Welsario.MultiVox.Base
{
	/// <summary>
	/// Main database facade; it also maps stored files to GUIDs.
	/// </summary>
	public interface IRis : IFileStoreToGuid
	{
		string RISName { get; }
		Modality[] Modalities { get; }
		string[] RisServices { get; }
		/// <summary>
		/// Lookups cascade: a modality selects departments, a department selects rooms, and all
		/// three narrow GetUsers.
		/// </summary>
		Department[] GetDepartmentsForModality(Modality modality);
		Room[] GetRoomsForDepartment(Department department);
		User[] GetUsers(Modality modality, Department department, Room room);
		User GetUser(Guid guid);
		/// <summary>
		/// Загружает заголовок единичного файла изображения.
		/// </summary>
		/// <param name="guid"></param>
		/// <returns></returns>
		string LoadImageHeader(Guid imageGuid);
		/// <summary>
		/// Fetches a measurement without its data; pass it to LoadMeasurementData to fill the data
		/// in.
		/// </summary>
		Measurement GetMeasurement(Guid measurementID);
		/// <summary>
		/// Takes a measurement from GetMeasurement and returns it with its data loaded.
		/// </summary>
		Measurement LoadMeasurementData(Measurement measurement);
		Measurement SaveMeasurement(Measurement measurement);
		void DeleteMeasurement(Measurement measurement);
		/// <summary>
		/// Info entities are fully qualified to keep them apart from the imaging types of the same
		/// name.
		/// </summary>
		Measurement[] GetMeasurements(Welsario.MultiVox.Info.Image image);
		Welsario.MultiVox.Info.Image GetImage(Guid guid);
		Welsario.MultiVox.Info.Exam GetExam(Guid guid);
		Welsario.MultiVox.Info.Patient GetPatient(Guid patient);
		/// <summary>
		/// width and height return the thumbnail's dimensions alongside its bytes.
		/// </summary>
		byte[] GetImageThumbnail(Welsario.MultiVox.Info.Image image, out int width, out int height);
		/// <summary>
		/// Сохраняем в БД под указанным исследованием
		/// </summary>
		/// <param name="examGuid"></param>
		/// <param name="seriesXmlHeader"></param>
		/// <param name="dbFileGuids"></param>
		/// <param name="thumbnailData"></param>
		Image SaveImage(
			Guid examGuid,
			string seriesXmlHeader,
			Guid[] dbFileGuids,
			byte[] thumbnailData);
		/// <summary>
		/// Overload of SaveImage that takes explicit save parameters.
		/// </summary>
		Image SaveImage(
			Guid examGuid,
			string seriesXmlHeader,
			Guid[] dbFileGuids,
			byte[] thumbnailData,
			SaveImageParameters saveImageParameters);
		/// <summary>
		/// Инициализация установки в БД серии.
		/// </summary>
		/// <param name="ser_guid"></param>
		/// <param name="report"></param>
        
        void PutDbImageSeries(Guid ser_guid, ILocalCacheReport report);

		/// <summary>
		/// Returns information about the series with this GUID.
		/// </summary>
		Information GetInformation(Guid ser_guid);

		/// <summary>
		/// Получить поток на запись/чтение в файл в БД
		/// </summary>
		/// <param name="path"></param>
		/// <param name="fileMode"></param>
		/// <param name="fileAccess"></param>
		/// <returns></returns>
		Stream FsInDbStream(string path, FileMode fileMode, FileAccess fileAccess);
		
		/// <summary>
		/// Configured DICOM targets that series can be sent to.
		/// </summary>
		DICOMDestination[] DicomDestinations { get; }

		/// <summary>
		/// Overlay definitions are loaded together here, or per modality via GetOverlay.
		/// </summary>
		string LoadOverlaySchema();
		Overlay[] LoadOverlays();
		Overlay GetOverlay(string modality);

		/// <summary>
		/// Returns a connection, which must be disposed by the caller.
		/// </summary>
		IRisConnection Login(string user, string password);
		/// <summary>
		/// MVoxTestContextHelper treats false as no database connection and throws.
		/// </summary>
		bool Ping();

        /// <summary>
        /// Series-level file lookup that reports progress to lcr; seriesHeaderEx returns the
        /// extended header.
        /// </summary>
        DataSourceFileNames[] GetDataSourceFileNamesEx(
            string seriesHeader, 
            ILocalCacheReport lcr, out string seriesHeaderEx);
	}
}
