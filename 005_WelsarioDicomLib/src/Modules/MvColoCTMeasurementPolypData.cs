namespace Welsario.Dicom.Lib.Modules
{
    /// <summary>
    /// Данные замера одного полипа
    /// </summary>
    public class MvColoCTMeasurementPolypData : DicomSequence
    {
        /// <summary>
        /// Атрибут, содержащий порядковый номер полипа, у одного исследования
        /// </summary>
        [DicomElement(DicomCode.MvColoCTPolypMeasurementData_Name,
            DicomLib.VR.CS,
            DicomLib.ReqType.Type1)]
        public string Name { get; set; }

        /// <summary>
        /// Текстовый комментарий, созданный пользователем
        /// </summary>
        [DicomElement(DicomCode.MvColoCTPolypMeasurementData_Comment,
            DicomLib.VR.LT,
            DicomLib.ReqType.Type3)]
        public string Comment { get; set; }

        /// <summary>
        /// пораженная часть ободочной кишки. 
        /// CECUM, ASCENDING COLON, RIGHT COLON FLEXURE, TRANSVERSE COLON, LEFT COLON FLEXURE
        /// DESCENDING COLON, SIGMOID COLON
        /// </summary>
        [DicomElement(DicomCode.MvColoCTPolypMeasurementData_Location,
            DicomLib.VR.CS,
            DicomLib.ReqType.Type1)]
        public string Location { get; set; }

        /// <summary>
        /// Размер полипа. От 1 до 5
        /// </summary>
        [DicomElement(DicomCode.MvColoCTPolypMeasurementData_PolypSize,
            DicomLib.VR.CS,
            DicomLib.ReqType.Type1)]
        public string PolypSize { get; set; }

        /// <summary>
        /// Морфология полипа. select one of: SESSILE, PEDUNCULATED, MASS, FLAT
        /// </summary>
        [DicomElement(DicomCode.MvColoCTPolypMeasurementData_Morphology,
            DicomLib.VR.CS,
            DicomLib.ReqType.Type1)]
        public string Morphology { get; set; }

        /// <summary>
        /// Плотность полипа. select one of: SOFT, HARD, CALCIFIED
        /// </summary>
        [DicomElement(DicomCode.MvColoCTPolypMeasurementData_Attenuation,
            DicomLib.VR.CS,
            DicomLib.ReqType.Type1)]
        public string Attenuation { get; set; }

        /// <summary>
        /// В координатах окружения: координаты камеры, в которой отрисовывается приложение
        /// </summary>
        [DicomElement(DicomCode.MvColoCTPolypMeasurementData_CameraPosition,
            DicomLib.VR.FD,
            DicomLib.ReqType.Type3)]
        public double[] CameraPosition { get; set; }

        /// <summary>
        /// В координатах окружения: точка в которую направлена камера
        /// </summary>
        [DicomElement(DicomCode.MvColoCTPolypMeasurementData_CameraTarget,
            DicomLib.VR.FD,
            DicomLib.ReqType.Type3)]
        public double[] CameraTarget { get; set; }

        /// <summary>
        /// В координатах окружения
        /// </summary>
        [DicomElement(DicomCode.MvColoCTPolypMeasurementData_CameraUp,
            DicomLib.VR.FD,
            DicomLib.ReqType.Type3)]
        public double[] CameraUp { get; set; }

        /// <summary>
        /// Период координаты, системы координат изображения, изтекает из метки измерительного инструмента.
        /// </summary>
        [DicomElement(DicomCode.MvColoCTPolypMeasurementData_MarkPosition,
            DicomLib.VR.FD,
            DicomLib.ReqType.Type1)]
        public double[] MarkPosition { get; set; }

        /// <summary>
        /// От центра стрелки, до центра просвета(на оси сосуда)
        /// </summary>
        [DicomElement(DicomCode.MvColoCTPolypMeasurementData_DistanceInCA,
            DicomLib.VR.FD,
            DicomLib.ReqType.Type1)]
        public double Distance{ get; set;  }
    }
}
