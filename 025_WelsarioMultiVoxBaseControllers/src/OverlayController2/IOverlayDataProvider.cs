/*
 * Returns overlay data for an image as an untyped object, using a parameters provider and the
 * target area.
 */
using System.Drawing;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.OverlayController2
{
    public interface IOverlayDataProvider
    {
        object GetOverlayData(Welsario.Imaging.Image image, IOverlayDrawParametersProvider drawParametersProvider, Point location, Size size, System.Drawing.Graphics gr);
    }
}
