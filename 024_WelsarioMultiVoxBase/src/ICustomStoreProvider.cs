/*
 * Store target that reports, for each series, whether it can store that series, and stores it.
 */
using Welsario.Imaging;
namespace Welsario.MultiVox.Base
{
	public interface ICustomStoreProvider
	{
		bool CanStore(ImageSeries series);
		void StoreSeries(ImageSeries series);
	}
}
