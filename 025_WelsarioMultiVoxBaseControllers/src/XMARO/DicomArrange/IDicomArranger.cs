/*
 * Arranges an image series in place, since the method returns nothing.
 */
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.XMARO.DicomArrange
{
    public interface IDicomArranger
    {
        void ArrangeSeries(ImageSeries series);
    }
}
