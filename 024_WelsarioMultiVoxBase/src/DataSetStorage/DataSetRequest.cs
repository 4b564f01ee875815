using System;
using System.ServiceModel;

namespace Welsario.MultiVox.Base.DataSetStorage
{
    /// <summary>
    /// Запрос DicomDataSet
    /// </summary>
    public struct DataSetRequest
    {
        /// <summary>
        /// Уид пациента
        /// </summary>
        public String PatientID { get; set; }

        /// <summary>
        /// Уид исследования
        /// </summary>
        public String StudyInstanceUID { get; set; }

        /// <summary>
        /// Уникальный идентификатор класса, который применяется к объектам SOP. Например 
        /// "1.2.840.10008.5.1.4.1.1.2", соответствует изображениям КТ
        /// </summary>
        public String SOPClassUID { get; set; }
    }
}
