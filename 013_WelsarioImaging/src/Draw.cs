using System.Drawing;
using System.Drawing.Imaging;

namespace Welsario.Imaging
{
    /// <summary>
    /// Делегат от метода, применяемого для отрисовки оверлеев на канву
    /// </summary>
    /// <param name="image">Image that can be used to draw overlays</param>
    /// <param name="target">Image that will be drawn</param>
    public delegate void DrawOverlays(Image image, System.Drawing.Image target);
}
