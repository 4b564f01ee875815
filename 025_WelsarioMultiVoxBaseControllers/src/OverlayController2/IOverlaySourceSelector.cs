/*
 * Picks the overlay script to use for a given image.
 */
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.OverlayController2
{
    public interface IOverlaySourceSelector
    {
        OverlayScript GetScript(Image image);
    }
}
