namespace Welsario.Dicom.Lib
{
    public static partial class DicomLib {
    }
}
