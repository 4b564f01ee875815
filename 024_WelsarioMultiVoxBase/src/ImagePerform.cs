/*
 * Event signature for an action on one image, with the series browser as sender.
 */
using Welsario.Imaging;
namespace Welsario.MultiVox.Base
{
	public delegate void ImagePerform(
		ISeriesBrowserControl sender,
		Image image);
}
