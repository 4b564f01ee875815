using Welsario.Imaging;
namespace Welsario.MultiVox.Base
{
	/// <summary>
	/// Интерфейс предназначен для записи изображений и серий прицельно в Dicom-файл. 
	/// </summary>
	public interface IDicomExportStream
	{
		/// <summary>
		/// Writes only the given series, not the whole session.
		/// </summary>
		void ExportSeries(ImageSeries[] series);
	}

	/// <summary>
	/// Export stream whose target storage can be emptied between export runs.
	/// </summary>
	public interface ICleanableExportStream : IDicomExportStream
	{
		/// <summary>
		/// Removes previously exported files from the DICOM storage.
		/// </summary>
		void ClearDicomStorage();
	}
}
