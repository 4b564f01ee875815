namespace Welsario.Dicom.Lib.Modules
{
    /// <summary>
    /// VerticesX and VerticesY are separate arrays, so point i is (VerticesX[i], VerticesY[i]), and
    /// the two lengths are expected to be equal.
    /// </summary>
    public class MvMriCardioContour : DicomSequence
    {
        /// <summary>
        /// Массив координат по оcи X
        /// </summary>
        [DicomElement(DicomCode.MvMriCardioContour_ContourDataX,
            DicomLib.VR.FD, DicomLib.ReqType.Type1)]
        public double[] VerticesX { get; set; }

        /// <summary>
        /// Массив координат по оcи Y
        /// </summary>
        [DicomElement(DicomCode.MvMriCardioContour_ContourDataY,
            DicomLib.VR.FD, DicomLib.ReqType.Type1)]
        public double[] VerticesY { get; set; }

        /// <summary>
        /// тип контура - либо сокращение, либо расслабление
        /// </summary>
        [DicomElement(DicomCode.MvMriCardioContour_ContourType,
            DicomLib.VR.CS, DicomLib.ReqType.Type1)]
        public string ContourType { get; set; }

        /// <summary>
        /// Ссылка на исходный образ контура.
        /// </summary>
        [DicomElement(0x00081140u,
            DicomLib.VR.SQ, DicomLib.ReqType.Type1)]
        public ReferencedImageSequence ReferencedImageSequence { get; set; }
    }
}
