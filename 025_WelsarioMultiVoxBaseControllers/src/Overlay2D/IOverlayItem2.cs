/*
 * Disposable 2D overlay item that can be refreshed and drawn onto a Graphics; the OverlayDraw
 * delegate takes the same arguments as PerformDraw2DOverlays, so Overlay2DDraw subscribers receive
 * the image, three transforms and the target area.
 */
using System;
using System.Drawing;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.Overlay2D
{
    public delegate void OverlayDraw(Welsario.Imaging.Image image, System.Drawing.Graphics graphics, Matrix2D transformMetricClient, Matrix2D transformClientImage, Matrix2D transformImageClient, Rectangle targetArea);

    public interface IOverlayItem : IDisposable
    {
        void Update();
        void PerformDraw2DOverlays(Welsario.Imaging.Image image, System.Drawing.Graphics graphics, Matrix2D transformMetricClient, Matrix2D transformClientImage, Matrix2D transformImageClient, Rectangle targetArea);

        event OverlayDraw Overlay2DDraw;
    }
}
