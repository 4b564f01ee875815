/*
 * Contract for drawing an Image's overlays onto a System.Drawing target through a Matrix2D.
 */
using System.Drawing;

namespace Welsario.Imaging
{
    public interface IDrawOverlays
    {
        void DrawOverlays(Image image, Matrix2D metricToClient, System.Drawing.Image target);
    }
}
