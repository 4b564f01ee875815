namespace Welsario.Dicom.Lib.Imaging
{
    /// <summary>
    /// Transfer syntax UIDs offered in presentation contexts.
    /// </summary>
    public static class UID
    {
        public const string ImplicitVRLittleEndian = DicomLib.TransferSyntax.ImplicitVRLittleEndian;
        public const string ExplicitVRLittleEndian = DicomLib.TransferSyntax.ExplicitVRLittleEndian;
    }
}
