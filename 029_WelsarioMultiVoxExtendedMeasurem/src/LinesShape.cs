/*
 * Models a pair of parallel lines a measured distance apart. The first line passes through
 * basePoint, and the second through that point moved length units along the unit baseVector. Both
 * run along the perpendicular LineVector. GetMetricPoints clips both lines to the given bounds,
 * and Draw, GetOutline and InteriorContains build on those four points. SetSecondLinePoint, Drag
 * and DragGrip change basePoint or length and then call PerformShapeChanged. Load and Save keep
 * the three fields as XML written with the invariant culture.
 */
namespace Welsario.MultiVox.ExtendedMeasurements {
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Xml;
    using Welsario.Framework;
    using Welsario.Imaging;
    using Welsario.Imaging.Overlay;
    using Welsario.MultiVox.Utils;

    /// <summary>
    /// Lines shape base class.
    /// </summary>
    public class LinesShape : Shape, IShapeWithResult, IStorable {

        /// <summary>
        /// Base point.
        /// </summary>
        private PointF basePoint;

        /// <summary>
        /// Unit vector along baseLine.
        /// </summary>
        private Vector baseVector;

        /// <summary>
        /// The length of line.
        /// </summary>
        private float length;


        /// <summary>
        /// Signed distance from the first line to the second along baseVector. It goes negative
        /// when the second line lies behind basePoint.
        /// </summary>
        public float Length {
            get {
                return length;
            }
        }

        /// <summary>
        /// Gets or sets the base point.
        /// </summary>
        /// <value>The vector.</value>
        public PointF BasePoint {
            get { return basePoint; }
            set { basePoint = value; }
        }

        /// <summary>
        /// Gets or sets the base vector.
        /// </summary>
        /// <value>The base vector.</value>
        public Vector BaseVector {
            get { return baseVector; }
            // Stores the value divided by its own magnitude, so projections and WowPoint can treat
            // baseVector as one unit long; e.g. (3,4) is kept as (0.6,0.8).
            set {
                // sets unit-vector
                baseVector = new Vector(value.X / value.Scalar, value.Y / value.Scalar);
            }
        }

        // line vector is perpendekuliar to baseVector
        private Vector LineVector {
            get {
                // Rotating baseVector by 90 degrees, (x,y) to (-y,x), gives the direction both
                // lines run in; e.g. a base vector of (1,0) yields (0,1).
                return new Vector(-baseVector.Y, baseVector.X); 
            }
        }

        /// <summary>
        /// Foot of the second line: basePoint moved length along baseVector; e.g. basePoint
        /// (10,20), baseVector (1,0) and length 5 give (15,20).
        /// </summary>
        private PointF WowPoint {
            get {
                return new PointF(basePoint.X + baseVector.X * length, basePoint.Y + baseVector.Y * length);
            }
        }

        /// <summary>
        /// Gets the end points of both lines within the bounds.
        /// </summary>
        /// <param name="bounds">The bounds.</param>
        private PointF[] GetMetricPoints(RectangleF bounds) {

            // Each bounds edge is taken as an infinite line (top and bottom along X, left and
            // right along Y) and intersected with the first line. Only crossings within
            // ValidatePoint's margin are kept, and a corner hit twice is added once. The second
            // loop does the same for the line through WowPoint.
            List<PointF> intersections = new List<PointF>(2);
            foreach (var t in new PointF?[] {
                            Intersection(bounds.Location, new Vector(1, 0), basePoint, LineVector),
                            Intersection(bounds.Location, new Vector(0, 1), basePoint, LineVector),
                            Intersection(new PointF(bounds.Right, bounds.Top), new Vector(0, 1), basePoint, LineVector),
                            Intersection(new PointF(bounds.Left, bounds.Bottom), new Vector(1, 0), basePoint, LineVector)
                        }) {
                if (t.HasValue && ValidatePoint(t.Value, bounds) && !intersections.Contains(t.Value)) {
                    intersections.Add(t.Value);
                }
            }

            List<PointF> wintersections = new List<PointF>(2);
            foreach (var t in new PointF?[] {
                            Intersection(bounds.Location, new Vector(1, 0), WowPoint, LineVector),
                            Intersection(bounds.Location, new Vector(0, 1), WowPoint, LineVector),
                            Intersection(new PointF(bounds.Right, bounds.Top), new Vector(0, 1), WowPoint, LineVector),
                            Intersection(new PointF(bounds.Left, bounds.Bottom), new Vector(1, 0), WowPoint, LineVector)
                        }) {
                if (t.HasValue && ValidatePoint(t.Value, bounds) && !wintersections.Contains(t.Value)) {
                    wintersections.Add(t.Value);
                }
            }

            // If either line crosses the bounds fewer than twice, each line instead extends from
            // its foot by LineVector scaled by the width and height in both directions. The second
            // pair is listed in reverse so the four points go round a quadrilateral for
            // InteriorContains.
            return intersections.Count >= 2 && wintersections.Count >= 2
                ? new[] { intersections[0], intersections[1], wintersections[0], wintersections[1] }
                : new[] {
                           new PointF(basePoint.X - LineVector.X*bounds.Width, basePoint.Y - LineVector.Y*bounds.Height), 
                           new PointF(basePoint.X + LineVector.X*bounds.Width, basePoint.Y + LineVector.Y*bounds.Height), 

                           new PointF(WowPoint.X + LineVector.X*bounds.Width, WowPoint.Y + LineVector.Y*bounds.Height), 
                           new PointF(WowPoint.X - LineVector.X*bounds.Width, WowPoint.Y - LineVector.Y*bounds.Height) 
                       };
        }

        /// <summary>
        /// Admits points up to 3 units outside on every side, so a crossing computed just past an
        /// edge still counts.
        /// </summary>
        private static bool ValidatePoint(PointF q, RectangleF bounds) {
            return (q.X >= bounds.Left - 3f) && (q.X <= bounds.Right + 3f)
                   && (q.Y >= bounds.Top - 3f) && (q.Y <= bounds.Bottom + 3f);
        }

        /// <summary>
        /// Gets the intersection point.
        /// </summary>
        /// <param name="pointF">The point F.</param>
        /// <param name="vector">The vector.</param>
        /// <param name="basePoint">The base point.</param>
        /// <param name="LineVector">The line vector.</param>
        private static PointF? Intersection(PointF pointF, Vector vector, PointF basePoint, Vector LineVector) {
            float x = pointF.X;
            float y = pointF.Y;

            float vx = vector.X;
            float vy = vector.Y;

            float bx = basePoint.X;
            float by = basePoint.Y;

            float lx = LineVector.X;
            float ly = LineVector.Y;

            // Solves pointF + t·vector = basePoint + s·LineVector as a 2×2 system: vx·t − lx·s =
            // bx − x and vy·t − ly·s = by − y. Row and column 0 are unused, and result[1] holds t.
            // E.g. the top edge from (0,0) along (1,0), with basePoint (10,5) and LineVector
            // (0,1), gives t = 10 and the point (10,0).
            double[,] a = new double[3, 3];
            a[1, 1] = vx;
            a[1, 2] = -lx;
            a[2, 1] = vy;
            a[2, 2] = -ly;
            double[] b = { 0, bx - x, by - y };
            var result = new double[3];

            var intersect = LinSolve.SolveSystem(a, b, 2, ref result);
            // When SolveSystem returns false, null is returned, which GetMetricPoints skips.
            if (intersect) {
                return new PointF((float)(x + vx * result[1]), (float)(y + vy * result[1]));
            }

            return null;
        }

        /// <summary>
        /// Gets the outline.
        /// </summary>
        /// <param name="bounds">The bounds.</param>
        /// <returns>Graphics path.</returns>
        public override GraphicsPath GetOutline(RectangleF bounds) {
            var path = new GraphicsPath();
            // StartFigure between the two AddLine calls keeps the lines as separate figures, so
            // the outline does not join one line to the other.
            path.AddLine(this.GetMetricPoints(bounds)[0], this.GetMetricPoints(bounds)[1]);
            path.StartFigure();
            path.AddLine(this.GetMetricPoints(bounds)[2], this.GetMetricPoints(bounds)[3]);
            return path;
        }

        /// <summary>
        /// Labels the rounded absolute length, with a fixed mm unit, at the midpoint of the two
        /// transformed grips. The anchor is the bottom for VLinesShape and the right for any other
        /// lines shape.
        /// </summary>
        public ShapeResult[] CreateResult(Matrix2D transform, float scale) {
            var grips = GetGrips(transform);

            var l = RoundResult(length);
            l = System.Math.Abs(l);
            var sr = new ShapeResult(string.Format("L={0} {1}", l, "mm"));

            var vec = Vector.Subtract(grips[1], grips[0]);
            sr.Location = grips[0] + vec / 2;
            sr.Anchor = this is VLinesShape ? AnchorStyles.Bottom : AnchorStyles.Right;

            return new[] { sr };
        }

        /// <summary>
        /// Загрузка.
        /// </summary>
        /// <param name="e">Xml element.</param>
        /// <param name="collection">Collection</param>
        public void Load(XmlElement e, StoreCollection collection) {
            ShapeStore.LoadShapeHeader(e, this);

            // Parsed with the invariant culture to match Save. baseVector is assigned to the field
            // directly, so it keeps the stored components without the setter's normalisation.
            length = float.Parse(e.GetAttribute("Length"), System.Globalization.CultureInfo.InvariantCulture);
            var x = float.Parse(e.GetAttribute("BaseVectorX"), System.Globalization.CultureInfo.InvariantCulture);
            var y = float.Parse(e.GetAttribute("BaseVectorY"), System.Globalization.CultureInfo.InvariantCulture);
            baseVector = new Vector(x, y);
            basePoint = PointFStore.Load(e.SelectSingleNode("BasePoint"));
        }

        /// <summary>
        /// Сохранение.
        /// </summary>
        /// <param name="document">Xml document.</param>
        /// <param name="collection">Collection</param>
        public XmlElement Save(XmlDocument document, StoreCollection collection) {
            XmlElement e = ShapeStore.GetShapeHeader(document, this);
            e.AppendChild(PointFStore.Save(basePoint, document, "BasePoint"));
            e.SetAttribute("BaseVectorX", baseVector.X.ToString(System.Globalization.CultureInfo.InvariantCulture));
            e.SetAttribute("BaseVectorY", baseVector.Y.ToString(System.Globalization.CultureInfo.InvariantCulture));
            e.SetAttribute("Length", length.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return e;
        }

        /// <summary>
        /// Получить массив точек для рисования захватов.
        /// </summary>
        /// <param name="transform">Тарнсформация матрицы преобразований.</param>
        /// <returns>Массив точек.</returns>
        public override PointF[] GetGrips(Matrix2D transform) {
            // Grip 0 is basePoint and grip 1 is WowPoint, the indices DragGrip relies on. Both are
            // returned transformed.
            var pts = new[] { this.BasePoint, this.WowPoint };
            transform.TransformPoints(pts);
            return pts;
        }

        /// <summary>
        /// Рисование фигуры.
        /// </summary>
        /// <param name="g">Graphics to draw on.</param>
        /// <param name="transform">Transformation matrix.</param>
        /// <param name="bounds">Область результирующей фигуры (в координатах изображения)</param>
        public override void Draw(Graphics g, Matrix2D transform, RectangleF bounds) {
            // Clip points are found against bounds before transform maps them for drawing. Each
            // line is drawn in black at WatermarkShiftPoint offsets as a shadow, then in the
            // shape's Pen on top.
            PointF[] metricPoints = this.GetMetricPoints(bounds);

            transform.TransformPoints(metricPoints);

            // тень
            g.DrawLine( Pens.Black, WatermarkShiftPoint(metricPoints[0]), WatermarkShiftPoint(metricPoints[1]));
            g.DrawLine(Pen, metricPoints[0], metricPoints[1]);

            g.DrawLine( Pens.Black, WatermarkShiftPoint(metricPoints[2]), WatermarkShiftPoint(metricPoints[3]));
            g.DrawLine(Pen, metricPoints[2], metricPoints[3]);
        }


        /// <summary>
        /// Projects p onto baseVector: |vec|·cos reduces to the dot product over the unit base
        /// length, giving a signed distance. E.g. basePoint (10,20), baseVector (1,0) and p (16,30)
        /// give vec (6,10) and length 6. If p equals basePoint the division is 0/0 and length
        /// becomes NaN. LinesMeasurement.Finish treats that as incomplete and removes the shape.
        /// </summary>
        public void SetSecondLinePoint(PointF p) {
            var vec = Vector.Subtract(p, basePoint);
            float cos = Vector.ScalarProduct(baseVector, vec)/(baseVector.Scalar*vec.Scalar);
            length = vec.Scalar*cos;
            PerformShapeChanged();
        }

        public override bool Contains(PointF pt, Matrix2D transform, RectangleF bounds) {
            return base.OutlineContains(pt, transform, bounds);
        }

        public override bool InteriorContains(PointF pt, Matrix2D transform, RectangleF bounds) {
            // The outline keeps the lines apart; the area of both lines joined as one figure is
            // where a drag moves them together.
            var path = new GraphicsPath();
            path.AddLines(this.GetMetricPoints(bounds));
            // The path is mapped by the transform's matrix before IsVisible, and the matrix is
            // disposed afterwards.
            using (var m = transform.QueryMatrix()) {
                path.Transform(m);
                return path.IsVisible(pt);
            }
        }

        /// <summary>
        /// Only basePoint moves, by newPos minus oldPos. The second line follows because WowPoint
        /// derives from basePoint.
        /// </summary>
        public override void Drag(PointF oldPos, PointF newPos) {
            var vec = Vector.Subtract(oldPos, newPos);
            basePoint = new PointF(basePoint.X - vec.X, basePoint.Y - vec.Y);
            PerformShapeChanged();
        }

        /// <summary>
        /// Zero movement returns false and changes nothing. The local length is the movement's
        /// signed projection on baseVector and shadows the field, hence this.length below.
        /// </summary>
        public override bool DragGrip(int gripIndex, PointF oldPos, PointF newPos) {
            var vec = Vector.Subtract(newPos, oldPos);
            if (vec.Scalar == 0) {
                return false;
            }

            //проекция vec на baseVector 
            float cos = Vector.ScalarProduct(baseVector, vec) / (baseVector.Scalar * vec.Scalar);
            var length = vec.Scalar * cos;

            // Grip 0 moves basePoint by the full movement and shrinks length by the projection, so
            // the second line stays on itself. E.g. baseVector (1,0), length 10 and a move of
            // (3,4) give projection 3 and length 7, and WowPoint moves (0,4). Any other index
            // shifts only WowPoint, by the projection.
            if (gripIndex == 0) {
                this.length -= length;
                basePoint = new PointF(BasePoint.X + vec.X, BasePoint.Y + vec.Y);
            }
            else {
                this.length += length;
            }
            PerformShapeChanged();
            return true;
        }

        /// <summary>
        /// Only basePoint is mapped; baseVector and length keep their values.
        /// </summary>
        public override void Transform(Matrix2D transform) {
            var p = new[] { basePoint };
            transform.TransformPoints(p);
            basePoint = p[0];
        }

        /// <summary>
        /// MemberwiseClone copies the fields shallowly, and the copy gets a fresh Guid to set it
        /// apart from the original.
        /// </summary>
        public override object Clone() {
            var copy = (LinesShape)MemberwiseClone();
            copy.Guid = Guid.NewGuid();
            return copy;
        }

        /// <summary>
        /// Same cursor for every grip: CursorRound[0] for VLinesShape, CursorRound[2] for any other
        /// lines shape.
        /// </summary>
        public override Cursor GetDragCursor(int gripIndex, Matrix2D transform) {
            return this is VLinesShape ? CursorRound[0] : CursorRound[2];
        }
    }
}
