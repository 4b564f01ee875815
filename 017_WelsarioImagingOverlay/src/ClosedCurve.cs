/*
 * Turns a Curve into a closed smooth outline once it has enough points, and reports the area it
 * encloses. While the shape is incomplete, drawing, hit testing and the outline all fall back to
 * the open Curve behaviour; once complete, they use a closed cardinal spline through the vertices.
 * Length and area flatten that outline into straight segments and pass the points to the Polyline
 * and Polygon helpers. CreateResult builds the area label, followed by statistics lines when
 * statistics are present.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using Welsario.Framework;
using Welsario.Imaging.Overlay.Properties;

namespace Welsario.Imaging.Overlay
{
	public class ClosedCurve : Curve, IShapeWithResult
	{
	    public float GetLength(float precision)
	    {
            using (GraphicsPath gp = GetOutline(RectangleF.Empty))
            {
                gp.Flatten(new Matrix(), precision);
                return Polyline.GetLength(gp.PathPoints);
            }
	    }

	    public float GetArea(float precision)
	    {
            using (GraphicsPath gp = GetOutline(RectangleF.Empty))
            {
                // Flattening replaces curve segments with straight ones; a smaller precision gives
                // more segments and a closer area.
                gp.Flatten(new Matrix(), precision);
                return Polygon.GetArea(gp.PathPoints);
            }
        }

		public ClosedCurve()
		{
		}

        public override bool Complete
        {
            get
            {
                // The shape needs at least four vertices as well as the base flag; with fewer, it
                // is handled as an open curve.
                return Vertices.Count >= 4 && base.Complete;
            }
            set
            {
                base.Complete = value;
            }
        }

        public override void Draw(Graphics g, Matrix2D transform, RectangleF bounds)
		{
			if (Complete)
			{
                var pts = GetGrips(transform);

                if (DrawWatermark)
                {
                    g.DrawClosedCurve(Pens.Black, Shape.WatermarkShiftPoints(pts));
                }
                g.DrawClosedCurve(Pen, pts);
			}
			else
			{
				base.Draw(g, transform, bounds);
			}
		}

        public override bool Contains(PointF pt, Matrix2D transform, RectangleF bounds)
		{
			if (Complete)
			{
				// A complete closed curve is hit by a click anywhere inside it, not only on its
				// edge.
				return InteriorContains(pt, transform, bounds);
			}
			else
			{
				return base.Contains(pt, transform, bounds);
			}
		}

		public override GraphicsPath GetOutline(RectangleF bounds)
		{
			if (Complete)
			{
				GraphicsPath gp = new GraphicsPath();
				// The points from ToArray are added untransformed, so the path is in shape
				// coordinates.
				gp.AddClosedCurve(ToArray());
				return gp;
			}
			else
			{
				return base.GetOutline(bounds);
			}
		}

		public override object Clone()
		{
			ClosedCurve cc = new ClosedCurve();
			CopyTo(cc);
			return cc;
		}

        #region IShapeWithResult Members

	    ShapeResult[] IShapeWithResult.CreateResult(Matrix2D transform, float scale)
	    {
            // The flatness tolerance is a quarter of the scale, and the raw area is divided by 100
            // for the cm² label, so 2500 becomes 25 before rounding.
            var area = RoundResult(GetArea(scale / 4.0f) / 100.0f);

            var resultText = new ShapeResult(string.Format("S={0} {1}²", area, Resources.String_cm));
            // Statistics, when present, go on extra lines under the area as E= (average) and D=
            // (dispersion), each with two decimals.
            if (statInfo != null)
            {
                var sb = new System.Text.StringBuilder();
                sb.Append(resultText.Text);
                if (statInfo.Average != null)
                {
                    sb.Append(Environment.NewLine);
                    sb.Append(string.Format("E={0:n2}", statInfo.Average.Value));
                }
                if (statInfo.Dispersion != null)
                {
                    sb.Append(Environment.NewLine);
                    sb.Append(string.Format("D={0:n2}", statInfo.Dispersion.Value));
                }
                resultText = new ShapeResult(sb.ToString());
            }
            // The label is placed at the centre of the transformed grips.
            resultText.Location = GetGripsCenter(transform);

	        return new ShapeResult[] { resultText };
	    }

        #endregion
    }
}
