namespace Welsario.Dicom.Lib.Modules
{
    /// <summary>
    /// Представляет собой данные Бинарного сегментности
    /// </summary>
    public class MvBinarySegmObjectData : DicomSequence
    {
        /// <summary>
        /// Матрица трансформации из пикселей серии в координаты (в метрах) окrужающего пространства.
        /// </summary>
        [DicomElement(DicomCode.MvBinarySegmObjectData_ImageToMetric,
            DicomLib.VR.FD, DicomLib.ReqType.Type1)]
        public double[] ImageToMetric { get; set; }

        /// <summary>
        /// Размер сегментации в пикселях
        /// </summary>
        [DicomElement(DicomCode.MvBinarySegmObjectData_Size,
            DicomLib.VR.US, DicomLib.ReqType.Type1)]
        public int[] Size { get; set; }

        /// <summary>
        /// Собственно данные сегментации как побитно закодированный одномерный массив.
        /// Порядок кодирования по строкам, сначало по X, потом по Y, потом по Z.
        /// Биты внутри байта кодируются слева направо, от старшего к младшему.
        /// </summary>
        [DicomElement(DicomCode.MvBinarySegmObjectData_SerializedData,
            DicomLib.VR.OB, DicomLib.ReqType.Type1)]
        public byte[] SerializedData { get; set; }
    }
}
