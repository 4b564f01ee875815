/*
 * Draws, hit-tests, stores and measures an ellipse inscribed in the inherited rectangle. Drawing
 * and the outline both apply the shape's Rotation matrix to the unrotated Rectangle, and drawing
 * then appends the view transform. An optional fill colour is saved as eight hex digits of its
 * ARGB value. The result text shows the area divided by 100 in cm².
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;

using Welsario.Framework;
using Welsario.Imaging.Overlay.Properties;

namespace Welsario.Imaging.Overlay
{
    /// <summary>
    /// Ellipse inscribed in the (rotatable) rectangle; its result is the area in cm².
    /// </summary>
    public class Ellipse : RectangleArea, IStorable, IShapeWithResult
    {
        private Color? fillColor;

        /// <summary>
        /// Fill inside the outline (null: none); setting it raises the shape-changed notification,
        /// as Rectangle.FillColor does.
        /// </summary>
        public Color? FillColor
        {
            get { return fillColor; }
            set
            {
                fillColor = value;
                PerformShapeChanged();
            }
        }

        /// <summary>
        /// pi/4 times width times height.
        /// </summary>
        public float EllipseArea
        {
            // Uses the unrotated rectangle, so rotation does not change the area. For example, 20
            // x 10 gives pi/4 x 200 ≈ 157.08, which becomes about 1.57 after the division by 100.
            get { return (float)(Math.PI / 4 * m_Rectangle.Width * m_Rectangle.Height); }
        }

        public override void Draw(Graphics g, Matrix2D transform, RectangleF bounds)
        {
            RectangleF rectangle = Rectangle;
            // The container restores the caller's transform at EndContainer, so the rotation and
            // view transform set below affect only this shape.
            GraphicsContainer container = g.BeginContainer();
            g.Transform = Rotation.QueryMatrix();
            g.MultiplyTransform(transform.QueryMatrix(), MatrixOrder.Append);
            if (DrawWatermark)
            {
                using (Matrix shift = new Matrix())
                {
                    GraphicsContainer inner = g.BeginContainer();
                    // The shift is appended after the view transform, so the black copy is offset
                    // by one unit of output space. It is drawn before the main outline, which lies
                    // on top of it.
                    shift.Translate(1, 1);
                    g.MultiplyTransform(shift, MatrixOrder.Append);
                    using (Pen pen = new Pen(Color.Black, Pen.Width))
                        g.DrawEllipse(pen, rectangle);
                    g.EndContainer(inner);
                }
            }
            g.DrawEllipse(Pen, rectangle);
            if (fillColor != null)
                using (SolidBrush brush = new SolidBrush(fillColor.Value))
                    g.FillEllipse(brush, rectangle);
            g.EndContainer(container);
        }

        public override GraphicsPath GetOutline(RectangleF bounds)
        {
            GraphicsPath path = new GraphicsPath();
            // Built in shape coordinates with only the rotation applied; the view transform is not
            // part of the outline.
            path.AddEllipse(Rectangle);
            using (Matrix m = Rotation.QueryMatrix())
                path.Transform(m);
            return path;
        }

        public override object Clone()
        {
            Ellipse shape = new Ellipse();
            CopyTo(shape);
            return shape;
        }

        #region IStorable implementation

        public void Load(XmlElement e, StoreCollection collection)
        {
            ShapeStore.LoadShapeHeader(e, this);
            Rectangle = RectangleFStore.Load((XmlElement)e.SelectSingleNode("./Rectangle"));
            Angle = float.Parse(e.GetAttribute("Angle"), System.Globalization.CultureInfo.InvariantCulture);
            string color = e.GetAttribute("FillColor");
            // The hex text comes from ToArgb in Save, and with AllowHexSpecifier "FFFF0000" parses
            // back to -65536, so the colour round-trips. If the attribute is absent, fillColor
            // keeps its current value. It is set through the field, so no change is raised.
            if (!string.IsNullOrEmpty(color))
                fillColor = Color.FromArgb(int.Parse(color, System.Globalization.NumberStyles.AllowHexSpecifier));
        }

        public XmlElement Save(XmlDocument document, StoreCollection collection)
        {
            XmlElement e = ShapeStore.GetShapeHeader(document, this);
            e.AppendChild(RectangleFStore.Save(Rectangle, document, "Rectangle"));
            e.SetAttribute("Angle", Angle.ToString(System.Globalization.CultureInfo.InvariantCulture));
            if (fillColor != null) e.SetAttribute("FillColor", fillColor.Value.ToArgb().ToString("X8"));
            return e;
        }

        #endregion

        ShapeResult[] IShapeWithResult.CreateResult(Matrix2D transform, float scale)
        {
            ShapeResult result = new ShapeResult(ShapeResultText.WithStat(
                string.Format("S={0} {1}\xb2", RoundResult(EllipseArea / 100f), Resources.String_cm), statInfo));
            PointF[] points = GetGrips(transform);
            // The label sits halfway from grip 0 to grip 3, in view coordinates.
            result.Location = points[0] + Vector.Subtract(points[3], points[0]) / 2.0f;
            return new ShapeResult[] { result };
        }
    }
}
