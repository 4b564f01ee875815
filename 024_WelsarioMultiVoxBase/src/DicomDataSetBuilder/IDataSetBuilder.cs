using Welsario.Dicom.Lib;

namespace Welsario.MultiVox.Base.DicomDataSetBuilder
{
    /// <summary>
    /// Инфраструктура заполнения DicomDataSet модулями.
    /// Реализация интерфейса инкапсулирует решения о придании собранному
    /// сотоялени соответствия условиям IOD.
    /// </summary>
    public interface IDataSetBuilder
    {
        /// <summary>
        /// Either a whole dataset or a single module can be updated.
        /// </summary>
        void UpdateDataSet(DicomDataSet dataSet);
        void UpdateModule(DicomModule module);
    }
}
