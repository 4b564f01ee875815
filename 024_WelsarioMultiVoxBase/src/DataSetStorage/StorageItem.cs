using Welsario.Dicom.Lib;

namespace Welsario.MultiVox.Base.DataSetStorage
{
    /// <summary>
    /// Сущность представляющая набор данных Dicom созданный библиотекой Welsario.Dicom.
    /// И основные параметры по которым фильтруется набор.
    /// </summary>
    public class StorageItem
    {
        /// <summary>
        /// Идентификатор объекта который содержится в наборе данных.
        /// </summary>
        public string SOPClassUID { get; private set; }

        /// <summary>
        /// Идентификатор объекта набора данных.
        /// </summary>
        public string InstanceUID { get; private set; }

        /// <summary>
        /// ИД пациента к которому относится набор данных.
        /// </summary>
        public string PatientID { get; private set; }

        /// <summary>
        /// Идентификатор исследования связанного с набором данных.
        /// </summary>
        public string StudyInstanceUID { get; private set; }

        /// <summary>
        /// Набор данных Dicom.
        /// </summary>
        public DicomDataSet DataSet { get; private set; }

        /// <summary>
        /// Инициализирует объект StorageItem.
        /// </summary>
        /// <param name="dataSet">Набор данных на основе которого создаётся объект.</param>
        public StorageItem(DicomDataSet dataSet)
        {
            // All four keys are read once here, so a later change to DataSet is not reflected in
            // them.
            DataSet = dataSet;

            var sopModule = new SOPCommonModule(dataSet);

            SOPClassUID = sopModule.SOPClassUID;
            InstanceUID = sopModule.SOPInstanceUID;

            PatientID = new PatientModule(dataSet).ID;
            StudyInstanceUID = new StudyModule(dataSet).StudyInstanceUID;
        }
    }
}
