/*
 * Transfer syntax choices for DICOM export. Each member is tagged through Enum2String with a
 * readable label such as "JPEG Lossy".
 */
using Welsario.Framework.TypeExtensions;

namespace Welsario.MultiVox.Base.DicomExport
{
    public enum MVXTransferSyntax
    {
        [Enum2String("None")]
        None,
        [Enum2String("JPEG Lossy")]
        JpegLossy,
        [Enum2String("JPEG Lossless")]
        JpegLossless
    }
}
