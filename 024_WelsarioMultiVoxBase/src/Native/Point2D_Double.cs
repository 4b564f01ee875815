/*
 * Mutable pair of double coordinates, used for the centres of circles found by the native search.
 */
namespace Welsario.MultiVox.Base.Native
{
    public struct Point2D_Double
    {
        public double X;
        public double Y;

        public Point2D_Double(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
