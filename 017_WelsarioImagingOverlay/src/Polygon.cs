/*
 * Closes the inherited polyline once it is complete and has at least three vertices; until then,
 * drawing, hit testing and the outline fall back to the polyline. The area is a shoelace sum over
 * the vertices in shape coordinates. It is shown divided by 100 in cm² at the centre of the grips.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using Welsario.Imaging.Overlay.Properties;

namespace Welsario.Imaging.Overlay
{
    /// <summary>
    /// Closed polyline; complete from three vertices, its result is the enclosed area in cm².
    /// </summary>
    public class Polygon : Polyline, IShapeWithResult
    {
        /// <summary>
        /// Area enclosed by the vertices (shoelace formula), always positive.
        /// </summary>
        public static float GetArea(PointF[] vertices)
        {
            double sum = 0;
            for (int i = 0; i < vertices.Length; i++)
            {
                PointF a = vertices[i];
                PointF b = vertices[(i + 1) % vertices.Length];
                // One shoelace term per edge, with the last vertex wrapping to the first. The
                // square (0,0),(10,0),(10,10),(0,10) sums to 200, giving 100. Doubles reduce
                // rounding, Abs makes either winding positive, and an empty array gives 0.
                sum += (double)a.X * b.Y - (double)b.X * a.Y;
            }
            return (float)Math.Abs(sum / 2);
        }

        public float Area
        {
            get { return GetArea(ToArray()); }
        }

        public override bool Complete
        {
            // Both conditions must hold, so setting Complete to true with only two vertices still
            // reads false.
            get { return Vertices.Count >= 3 && base.Complete; }
            set { base.Complete = value; }
        }

        public override void Draw(Graphics g, Matrix2D transform, RectangleF bounds)
        {
            if (!Complete)
            {
                base.Draw(g, transform, bounds);
                return;
            }
            PointF[] points = GetGrips(transform);
            if (DrawWatermark)
                g.DrawPolygon(Pens.Black, WatermarkShiftPoints(points));
            g.DrawPolygon(Pen, points);
        }

        public override bool Contains(PointF pt, Matrix2D transform, RectangleF bounds)
        {
            // Once the shape is closed, a click anywhere inside hits it, not only a click near its
            // edge.
            return Complete ? InteriorContains(pt, transform, bounds) : base.Contains(pt, transform, bounds);
        }

        public override GraphicsPath GetOutline(RectangleF bounds)
        {
            if (!Complete)
                return base.GetOutline(bounds);
            GraphicsPath path = new GraphicsPath();
            path.AddPolygon(ToArray());
            return path;
        }

        public override object Clone()
        {
            Polygon polygon = new Polygon();
            CopyTo(polygon);
            return polygon;
        }

        ShapeResult[] IShapeWithResult.CreateResult(Matrix2D transform, float scale)
        {
            ShapeResult result = new ShapeResult(ShapeResultText.WithStat(
                string.Format("S={0} {1}²", RoundResult(Area / 100f), Resources.String_cm), statInfo));
            result.Location = GetGripsCenter(transform);
            return new ShapeResult[] { result };
        }
    }
}
