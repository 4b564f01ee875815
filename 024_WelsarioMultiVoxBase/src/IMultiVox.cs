/*
 * Command surface for driving the viewer from outside. It loads images from image files, DICOM
 * files and folders, the database or the local cache, and saves series to the database. It also
 * closes images, shows, hides or closes the main window, and registers callbacks that are told
 * about completed saves. Guid arrays identify series, except that CloseImagesP is given patient
 * Guids.
 */
using System;
using Welsario.Imaging;
using System.IO;
namespace Welsario.MultiVox.Base
{
	/// <summary>
	/// Интерфейс для приложения через команду
	/// </summary>
	public interface IMultiVox
	{
		void BringToFront();
		void LoadImageFile(string path);
		int Ping(int v);
		void LoadDBImage(Guid series, SeriesUserRights rights);
        void LoadDBImages(Guid series);
        void UpdateSeriesDBInfo(Guid series, SeriesDBInfo rights);
		void LoadLocalCacheFile(string path);
		void LoadMeasurement(Guid measurementID);
		void LoadDICOMFile(string file);
		void LoadDICOMFolder(string folder);
        void UpdateDBImages(Guid[] ImageSeriesID);
		void ShowSaveImagesDialog(Guid examID);
		void ShowSaveImagesDialog(Guid examID, SaveSeriesParameters saveParameters);
        void SaveAllUnsavedImages(Guid examID);
		void SaveImageSeriesToDB(Guid examID, Guid[] ImageSeriesID);
		void SaveImageSeriesToDB(Guid examID, Guid[] ImageSeriesID, SaveSeriesParameters saveParameters);
        void CloseAllImages();
        void CloseImageSeries(Guid[] series);
        void CloseImages(Guid[] seriesExceptions);
        void CloseImagesP(Guid[] patientExceptions);

         void ShowExamTab(Guid examTab);
        void RegisterMultiVoxCallback(IMultiVoxCallbackNotify notify);
        void UnRegisterMultiVoxCallback(IMultiVoxCallbackNotify notify);
        string[] RegisteredServices { get; }
        void CloseMultiVox();
        void HideMultiVox();
        void HideIfImageListEmpty();
        void OpenDicomFile(string file);
        /// <summary>
        /// Width and height are nullable, so a caller can leave either requested dimension unset.
        /// </summary>
        Stream SelectAndGetExportImagePNGStream(int? requestWidth, int? requestHeight);
	}
}
