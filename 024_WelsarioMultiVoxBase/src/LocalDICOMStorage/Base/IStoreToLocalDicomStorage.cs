using Welsario.Imaging;

namespace Welsario.MultiVox.Base.LocalDICOMStorage.Base
{
    /// <summary>
    /// Интерфейс для сохранения и удаления снимков из локального хранилища DICOM
    /// </summary>
    public interface IStoreToLocalDicomStorage
    {
        /// <summary>
        /// Метод сохранения серии снимков в локальное хранилище
        /// </summary>
        /// <param name="series">Серия снимков с загруженным контентом</param>
        void StoreSeriesToDicomStorage(ImageSeries series);

        /// <summary>
        /// Получить множество путей до файлов, содержащих снимки,
        /// у которых поле SeriesInstanceUID, равно заданному seriesInstanceUID
        /// </summary>
        /// <param name="seriesInstanceUID">SeriesInstanceUID для поиска</param>
        /// <returns></returns>
        string[] GetFilesWithSeriesInstanceUID(string seriesInstanceUID);
    }
}
