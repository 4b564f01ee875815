using System.Drawing;

namespace Welsario.Graph
{
    /// <summary>
    /// Space kept free on each side of a rectangle, in pixels.
    /// </summary>
    public struct Margins
    {
        public float Left;
        public float Right;
        public float Top;
        public float Bottom;

        public Margins(float left, float right, float top, float bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        /// <summary>
        /// The part of the rectangle left inside the margins; never of negative size.
        /// </summary>
        public Rectangle ToInside(Rectangle rc)
        {
            int left = (int)System.Math.Ceiling(Left);
            int top = (int)System.Math.Ceiling(Top);
            int width = rc.Width - left - (int)System.Math.Ceiling(Right);
            int height = rc.Height - top - (int)System.Math.Ceiling(Bottom);
            return new Rectangle(rc.X + left, rc.Y + top, System.Math.Max(0, width), System.Math.Max(0, height));
        }
    }
}
