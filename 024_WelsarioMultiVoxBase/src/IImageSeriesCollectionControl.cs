/*
 * Control whose series array can be read or replaced as a whole.
 */
using Welsario.Imaging;

namespace Welsario.MultiVox.Base
{
	public interface IImageSeriesCollectionControl
	{
		ImageSeries[] SeriesCollection
		{ get; set; }
	}
}
