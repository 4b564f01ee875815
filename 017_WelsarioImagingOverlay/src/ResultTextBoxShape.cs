/*
 * A text box label bound to another shape: it shows that shape's measurement text, borrows its pen
 * and brush, and draws an arrow from the label to the target's nearest grip. The TargetShape
 * setter subscribes to the target's ShapeChanged, so every change to the target re-raises this
 * label's own change notification, and Dispose removes that subscription. Load knows only the
 * target's Guid and keeps it on a new Line registered with the collection. SetReferencedShapes
 * later swaps in another target, and PerformObjectsLoaded reattaches the handler to whatever
 * target is current.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;

using Welsario.Framework;

namespace Welsario.Imaging.Overlay
{
	public class ResultTextBoxShape : TextBox, INotifyObjectsLoaded, IDisposable, IReferencedShape
	{
		public ResultTextBoxShape()
		{
		}

	    private Shape targetShape;


        public override object Clone()
        {
            // Clone passes the target to the constructor, so the copy follows the same shape.
            ResultTextBoxShape tb = new ResultTextBoxShape(targetShape);
            CopyTo(tb);
            return tb;
        }

        public override string Text
        {
            get
            {
                IShapeWithResult shapeResult;

                shapeResult = targetShape as IShapeWithResult;

                if (shapeResult != null)
                {
                    ShapeResult[] results;
                    System.Text.StringBuilder sb;

                    // An identity transform and a scale of 1 are used so the text does not depend
                    // on the view; each result becomes one line, including a trailing newline.
                    results = shapeResult.CreateResult(new Matrix2D(), 1.0f);

                    sb = new System.Text.StringBuilder();

                    foreach (ShapeResult shapeResultItem in results)
                    {
                        sb.AppendLine(shapeResultItem.Text);
                    }

                    return sb.ToString();
                }
                else
                {
                    // A target that produces no results falls back to the stored text.
                    return base.Text;
                }
            }
            set
            {
                base.Text = value;
            }
        }

        public override Pen Pen
	    {
	        // The pen comes from the target, so the label and its arrow match the target's colour.
	        get { return TargetShape.Pen; }
	    }

	    public override Brush Brush
	    {
            get { return TargetShape.Brush; }
        }

		public Shape TargetShape
		{
            get { return targetShape; }
            private set
            {
                // Removing the handler before the swap keeps it attached to only one shape at a
                // time.
                if (targetShape != null) targetShape.ShapeChanged -= targetShape_ShapeChanged;
                targetShape = value;
                if (targetShape != null) targetShape.ShapeChanged += targetShape_ShapeChanged;
            }
		}


        public ResultTextBoxShape(Shape targetShape)
        {
            // The field is assigned directly here, and the setter call at the end does the
            // subscribing. Removing a handler that was never added does nothing, so the handler
            // ends up attached exactly once.
            this.targetShape = targetShape;
            var pts = targetShape.GetGrips(new Matrix2D());
            if (pts.Length > 0)
            {
                // The label starts at the target's last grip, in shape coordinates; a target with
                // no grips puts it at the origin.
                this.m_Location = pts[pts.Length - 1];
            }
            else
            {
                this.m_Location = PointF.Empty;
            }

            TargetShape = targetShape;
        }

        private PointF GetNearest(PointF[] p, PointF o)
        {
            if (p.Length == 0) return PointF.Empty;

            PointF result = p[0];

            // A linear search by Euclidean distance. The strict < keeps the first of equally near
            // points: from (2,0), grips (0,0) and (4,0) are both 2 away, so (0,0) is chosen.
            float minD = Vector.Subtract(p[0], o).Scalar, d;
            foreach (PointF pt in p)
            {
                d = Vector.Subtract(pt, o).Scalar;
                if (d < minD)
                {
                    minD = d;
                    result = pt;
                }
            }

            return result;
        }

		public override void Draw(Graphics g, Matrix2D transform, Font font)
		{
			base.Draw(g, transform, font);

		    var grp = TargetShape.GetGrips(transform);

            var pts = new PointF[1] { this.m_Location };
            transform.TransformPoints(pts);

		    // The arrow tip goes to the target grip closest to the label in view coordinates, so
		    // it can switch grips as either shape moves.
		    var trg = GetNearest(grp, pts[0]);

            // The arrow pen is the pen's colour at alpha 150 of 255, with the same width, and it
            // is disposed after drawing.
            using (Pen dp = new Pen(Color.FromArgb(150, Pen.Color), Pen.Width))
            {
                DrawArrow(g, dp, this.Brush, pts[0], trg, DrawWatermark);
            }
		}

        private static void DrawArrow(Graphics g, Pen dp, Brush br, PointF p11, PointF p22, bool drawWater)
        {
            // A label on the grip has no arrow: its direction would be 0/0 and the head NaN points,
            // which libgdiplus draws as lines to the window's corner.
            if (p11 == p22)
                return;
            var vn = Vector.Subtract(p22, p11);
            // Normalising to a unit direction keeps the arrow head a fixed size in pixels.
            vn = vn / vn.Scalar;

            var vn01 = new Vector(vn.Y, -vn.X);
            var vn10 = new Vector(-vn.Y, +vn.X);

            // The head is 10 px long and 10 px wide: for p11=(0,0) and p22=(20,0), the base centre
            // is (10,0) and the corners are (10,-5) and (10,5).
            var pn = p22 - vn * 10.0f;

            var pn01 = pn + vn01 * 10.0f / 2.0f;
            var pn10 = pn + vn10 * 10.0f / 2.0f;

            // The black shadow of the shaft is always drawn; only the head's shadow depends on
            // drawWater.
            g.DrawLine(Pens.Black, Shape.WatermarkShiftPoint(p11), Shape.WatermarkShiftPoint(p22));
            g.DrawLine(dp, p11, p22);
            if (drawWater)
            {
                g.DrawPolygon(Pens.Black, Shape.WatermarkShiftPoints(new[] { p22, pn01, pn10 }));
                g.FillPolygon(Brushes.Black, Shape.WatermarkShiftPoints(new[] { p22, pn01, pn10 }));
            }
            g.DrawPolygon(dp, new[] { p22, pn01, pn10 });
            g.FillPolygon(br, new[] { p22, pn01, pn10 });
        }

        public override void Draw(Graphics g, Matrix2D transform, RectangleF bounds)
        {
            base.Draw(g, transform, bounds);

            var grp = TargetShape.GetGrips(transform);

            var pts = new PointF[1] { this.m_Location };
            transform.TransformPoints(pts);

            // This overload draws the same arrow as the Font overload: from the transformed label
            // location to the nearest grip.
            var trg = GetNearest(grp, pts[0]);

            using (Pen dp = new Pen(Color.FromArgb(150, Pen.Color), Pen.Width))
            {
                DrawArrow(g, dp, this.Brush, pts[0], trg, DrawWatermark);
            }
        }


        public override void Load(XmlElement e, StoreCollection collection)
        {
            Guid guid;
            // The attribute must hold a valid Guid string, or the Guid constructor throws.
            guid = new Guid(e.GetAttribute("TargetShapeGuid"));

            // dummy shape
            this.targetShape = new Line();
            // The target becomes a new Line holding only the saved Guid and is added to the
            // collection's RingReferenceList; no event subscription happens here.
            TargetShape.Guid = guid;
            collection.RingReferenceList.Add(this.targetShape);

            // Call the base class.
            base.Load(e, collection);
        }

        public override XmlElement Save(XmlDocument document, StoreCollection collection)
        {// Call the parent class.

            XmlElement element = base.Save(document, collection);
            // Only the target's Guid is saved, not the target itself.
            element.SetAttribute("TargetShapeGuid", TargetShape.Guid.ToString());

            return element;
        }

        public void PerformObjectsLoaded(IGuidObject[] references)
        {
            // Reassigning through the setter attaches the change handler to the current target,
            // which Load set without subscribing.
            TargetShape = this.TargetShape;
        }


        private void targetShape_ShapeChanged(object sender, EventArgs e)
        {
            PerformShapeChanged();
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Removing the handler stops the target from holding a delegate to this label.
            TargetShape.ShapeChanged -= targetShape_ShapeChanged;
        }

        #endregion

        #region Члены IReferencedShape

        public Shape[] ReferencedShapes
        {
            get
            {
                if (targetShape != null)
                {
                    return new Shape[] { targetShape };
                }
                else
                {
                    return new Shape[] { };
                }
            }
        }

        public void SetReferencedShapes(Shape[] shapes)
        {
            // Only the first element is used, and an empty array throws IndexOutOfRangeException.
            TargetShape = shapes[0];
        }

        #endregion
    }
}
