using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.Base.Native
{
    public static class Extensions
    {
        /// <summary>
        /// Converts between native and math point types by copying X and Y.
        /// </summary>
        public static Vector2 ToVector2(this Point2D_Double point)
        {
            return new Vector2(point.X, point.Y);
        }
        public static Point2D_Double ToPoint2D_Double(this Vector2 point)
        {
            return new Point2D_Double() {X = point.X, Y = point.Y};
        }

    }
}
