/*
 * Measures a heel triangle built from three vertices. HeightEnd finds the foot of the
 * perpendicular from vertex 1 onto the base between vertices 0 and 2. Draw renders that
 * perpendicular as an extra line, and PrintResult turns it into the height H beside the inherited
 * angle and the three side lengths. CreateResult wraps that text in one label. With fewer than
 * three vertices the shape is drawn as an open polyline and yields no result.
 */
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using Welsario.MultiVox.Base.LAMath;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Welsario.MultiVox.ExtendedMeasurements.Heel
{
    public class HeelShape : Angle, IShapeWithResult
    {
        /// <summary>
        /// Returns null unless there are exactly three vertices. For example, with V0=(0,0),
        /// V1=(3,4) and V2=(10,0), the projection is 3, so the foot is (3,0).
        /// </summary>
        private Vector2? HeightEnd
        {
            get
            {
                if(Vertices.Count == 3)
                {
                    Vector2 v1 = Vector2.FromPointF(Vertices[1]) - Vector2.FromPointF(Vertices[0]);
                    Vector2 v3 = Vector2.FromPointF(Vertices[2]) - Vector2.FromPointF(Vertices[0]);

                    // Signed length of edge 0→1 along the unit base direction; it can be negative
                    // or exceed the base length, putting the foot on the extended line.
                    double projection = Vector2.DotProduct(v1, v3.Normalize());

                    var result = Vector2.FromPointF(Vertices[0]) + v3.Normalize() * projection;

                    return result;
                }

                return null;
            }
        }

        public override GraphicsPath GetOutline(RectangleF bounds)
        {
            GraphicsPath path = new GraphicsPath();

            if (Vertices.Count == 3)
            {
                // Repeats the first vertex so a complete triangle forms a closed outline.
                path.AddLines(ToArray().Concat(new PointF[] { Vertices[0] }).ToArray());
            }
            else
            {
                path.AddLines(ToArray());
            }

            return path;
        }

        #region Drawing
        public override void Draw(Graphics g, Matrix2D transform, RectangleF bounds)
        {
            PointF[] transformed = Vertices.ToArray();

            if (transformed.Length == 0)
            {
                return;
            }

            if(transformed.Length == 3)
            {
                // Same closing step as GetOutline, done before transforming so the closing point
                // is transformed too.
                transformed = transformed.Concat(new PointF[] { transformed.First() }).ToArray();
            }

            transform.TransformPoints(transformed);

            if (DrawWatermark)
            {
                // The black watermark copy is drawn before the pen line so the main line lies on
                // top.
                g.DrawLines(Pens.Black, Shape.WatermarkShiftPoints(transformed));
            }

            g.DrawLines(Pen, transformed);

            if (HeightEnd != null)
            {
                // The height line goes from vertex 1 to HeightEnd in model coordinates, so it
                // needs its own transform.
                PointF[] heelLine = new PointF[] { Vector2.FromPointF(Vertices[1]).ToPointF(), HeightEnd.Value.ToPointF() };
                transform.TransformPoints(heelLine);
                if (DrawWatermark)
                {
                    g.DrawLines(Pens.Black, WatermarkShiftPoints(heelLine));
                }

                g.DrawLines(Pen, heelLine);
            }
        }
        #endregion Drawing

        #region Result
        private string PrintResult
        {
            get
            {
                if(Vertices.Count != 3)
                {
                    return "";
                }

                // AngleValue is treated as radians and converted to degrees before rounding.
                double temp = Shape.RoundResult(AngleValue * 180 / System.Math.PI);
                // Perpendicular height; in the example above, (3,4) to (3,0) gives 4.0.
                double temp3 = (Vector2.FromPointF(Vertices[1]) - HeightEnd.Value).Length;

                // L1 is side 0–1, L2 is side 1–2 and LB is base 0–2, each printed with one
                // decimal.
                double L1 = (Vector2.FromPointF(Vertices[1]) - Vector2.FromPointF(Vertices[0])).Length;
                double L2 = (Vector2.FromPointF(Vertices[2]) - Vector2.FromPointF(Vertices[1])).Length;

                double LB = (Vector2.FromPointF(Vertices[2]) - Vector2.FromPointF(Vertices[0])).Length;
                return $"α={temp}°, H={temp3:n1} mm\nL1={L1:n1} mm, L2={L2:n1} mm\nLB={LB:n1} mm";
            }
        }

        ShapeResult[] IShapeWithResult.CreateResult(Matrix2D transform, float scale)
        {
            if(Vertices.Count < 3)
            {
                return new ShapeResult[] { };
            }

            ShapeResult  res = new ShapeResult(PrintResult)
            {
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left
            };

            PointF[] resultPoints = GetGrips(transform);

            // The label is anchored bottom-left at the second grip, in transformed coordinates.
            res.Location = resultPoints[1];

            return new ShapeResult[] { res };
        }
        #endregion Result
    }
}
