/*
 * A picked location, made of an image and a PointF on it. Both are public mutable fields.
 */
using System.Drawing;
using Welsario.Imaging;

namespace Welsario.MultiVox.Base.EVAExpert.Models.PointTrace
{
    public struct PickedPoint
    {
        public Welsario.Imaging.Image Image;
        public PointF Point;
    }
}
