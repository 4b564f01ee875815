/*
 * A single-point marker drawn as a small cross and stored as its position plus the shared header.
 * Every change of position raises PerformShapeChanged, whether the position is set directly,
 * dragged or transformed, so listeners learn of each move. Its only grip is the position mapped
 * through the view transform. Dragging either the shape or that grip shifts it by the same delta.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;

using Welsario.Framework;

namespace Welsario.Imaging.Overlay
{
	public class Dot : Shape, IStorable, IGuidObject
	{
		public Dot()
		{
		}

		public override GraphicsPath GetOutline(RectangleF bounds)
		{
			GraphicsPath gp = new GraphicsPath();
			gp.AddEllipse(this.Position.X, this.Position.Y, 0.0001f, 0.0001f);// Empty shape is invisible
			return gp;
		}

		private PointF m_Position;
		public PointF Position
		{
			get { return this.m_Position; }
			// The setter raises the change notification on every assignment, even when the point
			// is the same.
			set { this.m_Position = value; PerformShapeChanged(); }
		}

		// IStorable Members

        public XmlElement Save(XmlDocument document, StoreCollection collection)
        {
            var element = ShapeStore.GetShapeHeader(document, this);


            element.AppendChild(PointFStore.Save(this.Position, document, "Position"));

            return element;
        }

        public void Load(XmlElement element, StoreCollection collection)
        {
            ShapeStore.LoadShapeHeader(element, this);

            this.Position = PointFStore.Load(element.SelectSingleNode(@"./Position"));
        }

		public override PointF[] GetGrips(Matrix2D transform)
		{
			PointF[] pts = new PointF[1] { this.Position };
			transform.TransformPoints(pts);
			return pts;
		}

        public override void Draw(Graphics g, Matrix2D transform, RectangleF bounds)
        {
            var pts = GetGrips(transform);
            // This is the half-length of each arm in device pixels. The arms are added after the
            // transform, so the cross keeps its size at any zoom.
            const float size = 5.0f;

            PointF[] ptg = new[] { pts[0] + new SizeF(-size, 0.0f), pts[0] + new SizeF(+size, 0.0f), 
                                  pts[0] + new SizeF(0.0f, -size), pts[0] + new SizeF(0.0f, +size)};
            // The black shadow lines are drawn first, whatever DrawWatermark says, and the
            // coloured arms are drawn over them.
            g.DrawLine(Pens.Black, Shape.WatermarkShiftPoint(ptg[0]), Shape.WatermarkShiftPoint(ptg[1]));
            g.DrawLine(Pens.Black, Shape.WatermarkShiftPoint(ptg[2]), Shape.WatermarkShiftPoint(ptg[3]));
            g.DrawLine(Pen, ptg[0], ptg[1]);
            g.DrawLine(Pen, ptg[2], ptg[3]);
        }

		public override bool Contains(PointF pt, Matrix2D transform, RectangleF bounds)
		{
			return OutlineContains(pt, transform, bounds);
		}

        public override void Drag(PointF oldPos, PointF newPos)
		{
			float dx = newPos.X - oldPos.X;
			float dy = newPos.Y - oldPos.Y;

			// Changing the components of the backing field avoids two setter calls and their two
			// notifications; a single notification follows.
			this.m_Position.X += dx;
			this.m_Position.Y += dy;

			PerformShapeChanged();
		}

		public override bool DragGrip(int gripIndex, PointF oldPos, PointF newPos)
		{
			// The grip index is not checked because the dot has one grip; the move matches Drag
			// and always reports success.
			float dx = newPos.X - oldPos.X;
			float dy = newPos.Y - oldPos.Y;

			this.m_Position.X += dx;
			this.m_Position.Y += dy;

			PerformShapeChanged();

			return true;
		}

		public override void Transform(Matrix2D transform)
		{
			PointF[] pts = new PointF[1] { this.Position };
			
			transform.TransformPoints(pts);

			// Assigning through the property raises the change notification.
			this.Position = pts[0];
		}

        public override object Clone()
        {
            Dot d = new Dot();
            CopyTo(d);
            return d;
        }

        public void CopyTo(Dot dst)
        {
            dst.Position = this.Position;
            base.CopyTo(dst);
        }
    }
}
