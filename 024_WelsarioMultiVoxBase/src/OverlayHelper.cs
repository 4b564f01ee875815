/*
 * Computes a zoom factor as the reciprocal of Scalar for a unit x vector transformed by the given
 * matrix.
 */
using Welsario.Imaging;

namespace Welsario.MultiVox.Base
{
    public static class OverlayHelper
    {
        public static float ZoomFactorFromClientImage(Matrix2D clientImage)
        {
            Welsario.Imaging.Overlay.Vector v = new Welsario.Imaging.Overlay.Vector(1, 0);
            v.Transform(clientImage);

            return 1 / v.Scalar;
        }
    }
}
