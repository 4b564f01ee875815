/*
 * Pairs a check of whether a series can be loaded into an item with the load itself, which returns
 * an EVALoadResult.
 */
using Welsario.Imaging;

namespace Welsario.MultiVox.Base.EVAExpert
{
    public interface ISeriesItem
    {
        bool CanLoadInItem(ImageSeries series);

        EVALoadResult LoadSeries(ImageSeries series);
    }
}
