/*
 * Produces an image series from the builder's own state, with no arguments.
 */
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.XMARO.ImageBuilders
{
    public interface ISeriesBuilder
    {
        ImageSeries BuildSeries();
    }
}
