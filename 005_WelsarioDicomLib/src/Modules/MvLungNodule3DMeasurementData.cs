/*
 * Holds the measurements of one lung lesion as a DICOM sequence item. Each property is bound by
 * its DicomElement attribute to a tag, a VR and a requirement type. Comment is the only Type 3
 * (optional) attribute; every other property is Type 1 and must be present. The text fields use CS
 * (code string) or LT (long text). The numeric fields use FD, a 64-bit float.
 */
namespace Welsario.Dicom.Lib.Modules
{
    /// <summary>
    /// Used as the item type of MvLungNodulesMeasurementModule.LungNodule3DMeasurements. Volume,
    /// EffDiam and the three HU values are double value types. They can never be null, and unset
    /// ones stay 0.
    /// </summary>
    public class MvLungNodule3DMeasurementData : DicomSequence
    {

        /// <summary>
        /// Номер измерения
        /// </summary>
        [DicomElement(DicomCode.MvLungNodule3DMeasurementData_Name,
            DicomLib.VR.CS, DicomLib.ReqType.Type1)]
        public string Name { get; set; }

        /// <summary>
        /// Коментарий к измерению
        /// </summary>
        [DicomElement(DicomCode.MvLungNodule3DMeasurementData_Comment,
            DicomLib.VR.LT, DicomLib.ReqType.Type3)]
        public string Comment { get; set; }

        /// <summary>
        /// Расположение  очага
        /// </summary>
        [DicomElement(DicomCode.MvLungNodule3DMeasurementData_Location,
            DicomLib.VR.CS, DicomLib.ReqType.Type1)]
        public string Location { get; set; }

        /// <summary>
        /// Форма объекта
        /// </summary>
        [DicomElement(DicomCode.MvLungNodule3DMeasurementData_Shape,
            DicomLib.VR.CS, DicomLib.ReqType.Type1)]
        public string Shape { get; set; }

        /// <summary>
        /// border
        /// Характер края
        /// </summary>
        [DicomElement(DicomCode.MvLungNodule3DMeasurementData_Border,
            DicomLib.VR.CS, DicomLib.ReqType.Type1)]
        public string Border { get; set; }
        /// <summary>
        /// Координаты объекта. Position [x,y, z]
        /// </summary>
        [DicomElement(DicomCode.MvLungNodule3DMeasurementData_Position,
            DicomLib.VR.FD, DicomLib.ReqType.Type1)]
        public double[] Position { get; set; }

        /// <summary>
        /// Объем объекта
        /// </summary>
        [DicomElement(DicomCode.MvLungNodule3DMeasurementData_Volume,
            DicomLib.VR.FD, DicomLib.ReqType.Type1)]
        public double Volume {get;set;}

        /// <summary>
        /// эффективный диаметр очага
        /// </summary>
        [DicomElement(DicomCode.MvLungNodule3DMeasurementData_EffDiam,
            DicomLib.VR.FD, DicomLib.ReqType.Type1)]
        public double EffDiam {get;set;}

        /// <summary>
        /// Минимальы гуонсфильда
        /// </summary>
        [DicomElement(DicomCode.MvLungNodule3DMeasurementData_MinHU,
            DicomLib.VR.FD, DicomLib.ReqType.Type1)]
        public double MinHU {get;set;}

        /// <summary>
        /// Максимальный гоонсфильд
        /// </summary>
        [DicomElement(DicomCode.MvLungNodule3DMeasurementData_MaxHU,
            DicomLib.VR.FD, DicomLib.ReqType.Type1)]
        public double MaxHU {get;set;}

        /// <summary>
        /// Средний гоонсфильд
        /// </summary>
        [DicomElement(DicomCode.MvLungNodule3DMeasurementData_AvgHU,
            DicomLib.VR.FD, DicomLib.ReqType.Type1)]
        public double AvgHU {get;set;}

    }
}
