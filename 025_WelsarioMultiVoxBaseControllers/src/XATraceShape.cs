/*
 * An overlay shape made of two polylines, Left and Right, drawn in yellow; it is never hit, has no
 * grips, ignores drags and reports an empty outline. MiddleWidth averages the Scalar of Right[i]
 * minus Left[i] over Left's indices.
 */
using System.Drawing;
using System.Linq;
using Welsario.Imaging.Overlay;
using Welsario.Imaging;
using System.Drawing.Drawing2D;

namespace Welsario.MultiVox.BaseControllers
{
    public class XATraceShape : Shape
    {
        public PointF[] Left { get; set; }
        public PointF[] Right { get; set; }

        public override object Clone()
        {
            // The copy shares the Left and Right arrays; Transform assigns new arrays rather than
            // editing them, so transforming one shape leaves its clones unchanged.
            return base.MemberwiseClone();
        }

        public float MiddleWidth
        {
            get
            {
                // Right must hold at least Left.Length points; an empty Left gives 0 divided by 0,
                // which is NaN.
                return Left
                    .Select((w, index) => Vector.Subtract(this.Right[index], this.Left[index]).Scalar)
                    .Sum() / Left.Length;
            }
        }
        public override bool Contains(PointF pt, Matrix2D transform, RectangleF bounds)
        {
            return false;
        }

        public override void Drag(PointF oldPos, PointF newPos)
        {
        }

        public override bool DragGrip(int gripIndex, PointF oldPos, PointF newPos)
        {
            return false;
        }

        public override void Draw(Graphics g, Matrix2D transform, RectangleF bounds)
        {
            // Only the copies are moved into display space, so the stored points keep their own
            // coordinates between draws.
            var arrLeft = (PointF[])Left.Clone();
            var arrRight = (PointF[])Right.Clone();
            transform.TransformPoints(arrLeft);
            transform.TransformPoints(arrRight);
            g.DrawLines(Pens.Yellow, arrLeft);
            g.DrawLines(Pens.Yellow, arrRight);
        }

        public override PointF[] GetGrips(Matrix2D transform)
        {
            return new PointF[0];
        }
        public override GraphicsPath GetOutline(RectangleF bounds)
        {
            return new GraphicsPath();
        }
        public override void Transform(Matrix2D transform)
        {
            var arrLeft = (PointF[])Left.Clone();
            var arrRight = (PointF[])Right.Clone();
            transform.TransformPoints(arrLeft);
            transform.TransformPoints(arrRight);
            Left = arrLeft;
            Right = arrRight;
        }
    }
}
