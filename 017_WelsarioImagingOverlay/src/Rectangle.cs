/*
 * Draws a rotated rectangle over a black copy offset by one unit, with an optional fill, and saves
 * and reloads it as XML with the fill stored as hex ARGB. It also builds one text result holding
 * the area and, when present, the average and dispersion. Each drawing pass runs inside a graphics
 * container, so the caller's transform comes back afterwards.
 */
using System;
using System.Text;
using System.Xml;

using Welsario.Framework;
using System.Drawing;
using System.Drawing.Drawing2D;
using Welsario.Imaging.Overlay.Properties;

namespace Welsario.Imaging.Overlay
{
	public class Rectangle : RectangleArea, IStorable, IShapeWithResult
	{
		/// <summary>
		/// Null means no fill: Draw skips the fill and Save writes no FillColor attribute.
		/// </summary>
		private Color? fillColor;

		public Color? FillColor
		{
			get
			{
				return fillColor;
			}
			set
			{
				fillColor = value;

				// Load assigns the field directly, so loading raises no change notification.
				PerformShapeChanged();
			}
		}

		public override void Draw(System.Drawing.Graphics g, Matrix2D transform, System.Drawing.RectangleF bounds)
		{
			Matrix matrix = new Matrix();
			// This offset is appended after the caller's transform, so it shifts the copy by one
			// output unit whatever the zoom.
			matrix.Translate(1, 1);

			GraphicsContainer container = g.BeginContainer();
			// The order is shape rotation, then the caller's transform, then the one-unit offset.
			g.Transform = Rotation.QueryMatrix();
			g.MultiplyTransform(transform.QueryMatrix(), MatrixOrder.Append);
			g.MultiplyTransform(matrix, MatrixOrder.Append);

			RectangleF rectangle = Rectangle;
			// The width matches Pen, so the offset black stroke has the same thickness as the real
			// outline.
			using (Pen pen = new System.Drawing.Pen(Color.Black, Pen.Width))
				g.DrawRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);

			g.EndContainer(container);

			container = g.BeginContainer();
			g.Transform = Rotation.QueryMatrix();
			g.MultiplyTransform(transform.QueryMatrix(), MatrixOrder.Append);

			g.DrawRectangle(Pen, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);

			// The fill is painted after the outline, so it covers the inner half of the stroke.
			if (fillColor != null)
				using (SolidBrush brush = new SolidBrush(fillColor.Value))
					g.FillRectangle(brush, Rectangle);

			g.EndContainer(container);
		}

		public override object Clone()
		{
			Rectangle shape = new Rectangle();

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
			// For example, an Area of 2500 becomes 25 before rounding.
			double area = (double)Shape.RoundResult(Area / 100f);
			ShapeResult result = new ShapeResult(string.Format("S={0} {1}\xb2", area, Resources.String_cm));

			// When statistics exist, the result is rebuilt from one text: the area line plus E and
			// D lines with two decimals each.
			if (statInfo != null)
			{
				StringBuilder sb = new StringBuilder();
				sb.Append(result.Text);

                if (statInfo.Average != null)
                {
                    sb.Append(Environment.NewLine);
                    sb.Append(String.Format("E={0:n2}", (double)statInfo.Average.Value));
                }

                if (statInfo.Dispersion != null)
                {
                    sb.Append(Environment.NewLine);
                    sb.Append(String.Format("D={0:n2}", (double)statInfo.Dispersion.Value));
                }

                result = new ShapeResult(sb.ToString());
			}

			PointF[] points = GetGrips(transform);
			Vector dist = Vector.Subtract(points[3], points[0]);

			// The label sits midway between grips 0 and 3; for example, (0,0) and (0,10) give
			// (0,5).
			result.Location = points[0] + dist / 2.0f;

			return new ShapeResult[] { result };
		}
	}
}
