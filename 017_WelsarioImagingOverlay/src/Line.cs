/*
 * Defines a measurable segment and an arrow built on it, with Begin and End as the only geometry.
 * Grips, drawing and the result label map the endpoints through the view transform, while Length,
 * the outline and storage use shape coordinates. The setters, Drag and DragGrip raise the
 * shape-changed notification, while Transform and Load assign the fields directly. Arrow keeps all
 * editing and storage and changes only drawing and the result.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;

using Welsario.Framework;

namespace Welsario.Imaging.Overlay
{
    /// <summary>
    /// Straight segment from Begin to End; its result is the length in mm.
    /// </summary>
    public class Line : Shape, IStorable, IGuidObject, IShapeWithResult
    {
        private PointF m_Begin;
        private PointF m_End;

        public PointF Begin
        {
            get { return m_Begin; }
            set
            {
                m_Begin = value;
                PerformShapeChanged();
            }
        }

        public PointF End
        {
            get { return m_End; }
            set
            {
                m_End = value;
                PerformShapeChanged();
            }
        }

        public float Length
        {
            // Computed from the untransformed endpoints, so zoom and pan in the view transform
            // leave it unchanged.
            get { return Vector.Subtract(m_End, m_Begin).Scalar; }
        }

        public override PointF[] GetGrips(Matrix2D transform)
        {
            // A new array is transformed, so the stored endpoints stay as they are. Index 0 is
            // Begin and 1 is End, the order DragGrip expects.
            PointF[] points = new PointF[] { m_Begin, m_End };
            transform.TransformPoints(points);
            return points;
        }

        public override void Draw(Graphics g, Matrix2D transform, RectangleF bounds)
        {
            PointF[] points = GetGrips(transform);
            // The black watermark copy is drawn first, so the shape's own pen is drawn over it.
            if (DrawWatermark)
                g.DrawLine(Pens.Black, WatermarkShiftPoint(points[0]), WatermarkShiftPoint(points[1]));
            g.DrawLine(Pen, points[0], points[1]);
        }

        public override bool Contains(PointF pt, Matrix2D transform, RectangleF bounds)
        {
            // Hit testing uses only the outline, since a segment has no interior.
            return OutlineContains(pt, transform, bounds);
        }

        public override GraphicsPath GetOutline(RectangleF bounds)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddLine(m_Begin, m_End);
            return path;
        }

        public override void Drag(PointF oldPos, PointF newPos)
        {
            // Both ends shift by the same delta, so Length stays fixed. A drag from (5,5) to (7,4)
            // moves each end by (2,-1).
            Vector delta = Vector.Subtract(newPos, oldPos);
            m_Begin = m_Begin + delta;
            m_End = m_End + delta;
            PerformShapeChanged();
        }

        /// <summary>
        /// Grip 0 moves Begin, grip 1 moves End.
        /// </summary>
        public override bool DragGrip(int gripIndex, PointF oldPos, PointF newPos)
        {
            Vector delta = Vector.Subtract(newPos, oldPos);
            // Any index other than 0 or 1 returns false and raises no change.
            if (gripIndex == 0)
                m_Begin = m_Begin + delta;
            else if (gripIndex == 1)
                m_End = m_End + delta;
            else
                return false;
            PerformShapeChanged();
            return true;
        }

        public override void Transform(Matrix2D transform)
        {
            // Writes the fields directly, so unlike the setters this raises no shape-changed
            // notification.
            m_Begin = transform.TransformPoint(m_Begin);
            m_End = transform.TransformPoint(m_End);
        }

        public override object Clone()
        {
            Line line = new Line();
            CopyTo(line);
            return line;
        }

        /// <summary>
        /// Arrow.Clone also calls this, so an arrow is copied with the same endpoints and base
        /// state.
        /// </summary>
        public void CopyTo(Line dst)
        {
            dst.m_Begin = m_Begin;
            dst.m_End = m_End;
            base.CopyTo(dst);
        }

        #region IStorable Members

        public void Load(XmlElement e, StoreCollection collection)
        {
            ShapeStore.LoadShapeHeader(e, this);
            m_Begin = PointFStore.Load(e.SelectSingleNode("./Begin"));
            m_End = PointFStore.Load(e.SelectSingleNode("./End"));
        }

        public XmlElement Save(XmlDocument document, StoreCollection collection)
        {
            XmlElement element = ShapeStore.GetShapeHeader(document, this);
            element.AppendChild(PointFStore.Save(m_Begin, document, "Begin"));
            element.AppendChild(PointFStore.Save(m_End, document, "End"));
            return element;
        }

        #endregion

        ShapeResult[] IShapeWithResult.CreateResult(Matrix2D transform, float scale)
        {
            ShapeResult result = new ShapeResult(ShapeResultText.WithStat(
                string.Format("L={0} {1}", RoundResult(Length), Properties.Resources.String_mm), statInfo));
            result.Location = transform.TransformPoint(m_End);
            return new ShapeResult[] { result };
        }
    }

    /// <summary>
    /// Line drawn with an arrow head at End; it points at something and gives no result.
    /// </summary>
    public class Arrow : Line, IShapeWithResult
    {
        public override void Draw(Graphics g, Matrix2D transform, RectangleF bounds)
        {
            PointF[] points = GetGrips(transform);
            using (Pen watermark = new Pen(Color.Black, Pen.Width) { CustomEndCap = new AdjustableArrowCap(4, 4) })
            using (Pen pen = (Pen)Pen.Clone())
            {
                // The cap is set on a clone, so the shape's own Pen is left unchanged. The cap
                // lands on points[1], the End, and both pens are disposed by the using blocks.
                pen.CustomEndCap = new AdjustableArrowCap(4, 4);
                if (DrawWatermark)
                    g.DrawLine(watermark, WatermarkShiftPoint(points[0]), WatermarkShiftPoint(points[1]));
                g.DrawLine(pen, points[0], points[1]);
            }
        }

        public override object Clone()
        {
            Arrow arrow = new Arrow();
            CopyTo(arrow);
            return arrow;
        }

        ShapeResult[] IShapeWithResult.CreateResult(Matrix2D transform, float scale)
        {
            // Returns an empty array rather than null, so callers that iterate the results simply
            // get none.
            return new ShapeResult[0];
        }
    }
}
