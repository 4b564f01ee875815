/*
 * Disposable overlay painter that can suggest a font size for an area and image, take a font, and
 * draw the overlays there.
 */
using System;
using System.Drawing;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.OverlayController
{
    public interface IOverlayDraw : IDisposable
    {
        float GetPrefferedFontSize(System.Drawing.Graphics gr, Rectangle area, Welsario.Imaging.Image image);

        void SetFont(Font font);

        void DrawOverlays(System.Drawing.Graphics gr, Rectangle area, Welsario.Imaging.Image image);
    }
}
