/*
 * Event signature for an action on several series, with the series browser as sender.
 */
using Welsario.Imaging;
namespace Welsario.MultiVox.Base
{
	public delegate void SeriesPerform(ISeriesBrowserControl sender, ImageSeries[] series);
}
