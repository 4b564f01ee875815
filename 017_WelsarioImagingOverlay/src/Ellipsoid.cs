/*
 * An ellipse that also reports a volume, treating the shape as an ellipsoid of revolution whose
 * two shorter semi-axes both equal half the rectangle height. Draw adds a dashed line between
 * grips 5 and 7 before drawing the ellipse itself. CreateResult puts the volume label at the
 * midpoint of that line.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using Welsario.Framework;

namespace Welsario.Imaging.Overlay
{
	public class Ellipsoid : Ellipse, IShapeWithResult
	{
		public Ellipsoid()
		{
		}


        public float Volume
        {
            get
            {
                // The formula is 4/3·π·(W/2)·(H/2)·(H/2), with the halvings folded into 0.125; a
                // 20×10 rectangle gives 4/3·π·10·5·5 ≈ 1047.2.
                return (float)(4.0 / 3.0 * Math.PI * Rectangle.Width * Rectangle.Height * Rectangle.Height * 0.125);
            }
        }

        public override void Draw(Graphics g, Matrix2D transform, RectangleF bounds)
        {
            var pts = base.GetGrips(transform);
            g.DrawLine(Pens.Black, Shape.WatermarkShiftPoint(pts[5]), Shape.WatermarkShiftPoint(pts[7]));
            g.DrawLine(this.PenDashed, pts[5], pts[7]);

            base.Draw(g, transform, bounds);
        }

		public override object Clone()
		{
			Ellipsoid e = new Ellipsoid();
			CopyTo(e);
			return e;
		}


        ShapeResult[] IShapeWithResult.CreateResult(Matrix2D transform, float scale)
        {
            // The volume is divided by 1000 for the cm³ label, so 1047.2 becomes 1.0472 before
            // rounding.
            double x = RoundResult(this.Volume / 1000.0);

            var resultText = new ShapeResult(string.Format("{0} {1}³", x, Properties.Resources.String_cm));

            var pts = GetGrips(transform);
            var v = Vector.Subtract(pts[7], pts[5]);
            resultText.Location = pts[5] + v / 2.0f;
            // The anchor side follows the line's slope: when v.X and v.Y share a sign, the label
            // anchors at its bottom-left, otherwise at its top-left.
            resultText.Anchor = System.Windows.Forms.AnchorStyles.Left | (v.X * v.Y > 0.0f ? System.Windows.Forms.AnchorStyles.Bottom : System.Windows.Forms.AnchorStyles.Top);

            return new ShapeResult[] { resultText };
        }
    }
}
