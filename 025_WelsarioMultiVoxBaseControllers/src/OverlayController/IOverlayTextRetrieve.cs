/*
 * Returns the overlay text boxes to show for a given image.
 */
using Welsario.Imaging;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers.OverlayController
{
    public interface IOverlayTextRetrieve
    {
        OverlayBox[] GetOverlayText(Image image);
    }
}
