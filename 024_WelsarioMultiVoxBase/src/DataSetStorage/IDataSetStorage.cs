using Welsario.Dicom.Lib;

namespace Welsario.MultiVox.Base.DataSetStorage
{
    /// <summary>
    /// Stores a copy of the dataset, so changing the source afterwards does not alter the stored
    /// copy.
    /// </summary>
    public interface IDataSetStorage
    {
        /// <summary>Разместить копию объекта DICOM в хранилище.
        /// </summary>
        /// <param name="dataSet">Исходный объект.
        /// </param>
        void Store(DicomDataSet dataSet);

        /// <summary>Возвращает элементы для заданной группы.
        /// </summary>
        /// <param name="request">Информация об искомой группе.
        /// </param>
        StorageItem[] GetItems(DataSetRequest request);
    }
}
