/*
 * Declares how a captured Bitmap becomes an ImageSeries, given the DicomDataSet of the source
 * image.
 */
using System.Drawing;
using Welsario.Dicom.Lib;
using Welsario.Imaging;

namespace Welsario.MultiVox.Base.Capture.Base
{
    public interface IDicomCaptureImage
    {
        ImageSeries CreateCaptureSeries(Bitmap bitmap, DicomDataSet sourceDataSet);
    }
}
