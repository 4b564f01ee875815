/*
 * Holds the DICOMDIR header fields mapped to their tags: the offsets of the first and last root
 * records and the consistency flag. The reader follows the first offset, and the writer fills both
 * offsets.
 */
namespace Welsario.Dicom.Lib
{
    public class DirDescriptor
    {
           [DicomElementAttribute(0x00041200, DicomLib.VR.UL, Mandatory = DicomLib.ReqType.Type1)]
        public uint TagOffsetOfFirstDirectoryRecordRootDirectoryEntity;

        [DicomElementAttribute(0x00041202, DicomLib.VR.UL, Mandatory = DicomLib.ReqType.Type1)]
        public uint TagOffsetOfLastDirectoryRecordRootDirectoryEntity;

        [DicomElementAttribute(0x00041212, DicomLib.VR.US, Mandatory = DicomLib.ReqType.Type1)]
        public int TagConsistencyFlag;
    }
}
