/*
 * An open smooth curve through a list of vertices that can be drawn, hit-tested, saved to XML and
 * measured. Its outline is a cardinal spline built from the vertices, which GetLength flattens
 * into segments and passes to Polyline.GetLength. Load and Save store the shared header through
 * ShapeStore, plus one child element per vertex named Vertex0, Vertex1 and so on. Because Load
 * looks each child up by name, the order of the elements in the file does not matter; only the
 * numbering does.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

using Welsario.Framework;
using Welsario.Imaging.Overlay.Properties;

namespace Welsario.Imaging.Overlay
{
	public class Curve : VertexList, IStorable, IGuidObject, IShapeWithResult
	{
	    private Guid guid = Guid.NewGuid();

		public Curve()
		{
		}

        public float GetLength(float precision)
        {
            using (GraphicsPath gp = GetOutline(RectangleF.Empty))
            {
                // Flattening with an identity matrix leaves coordinates unchanged; precision is
                // the allowed deviation, so smaller values mean more segments.
                gp.Flatten(new Matrix(), precision);
                return Polyline.GetLength(gp.PathPoints);
            }
        }


        public override void Draw(Graphics g, Matrix2D transform, RectangleF bounds)
		{
            var pts = GetGrips(transform);

		    // A shadow copy is drawn first in black, offset by the watermark shift, so the
		    // coloured curve lands on top of it.
		    if (DrawWatermark)
		    {
                g.DrawCurve(Pens.Black, Shape.WatermarkShiftPoints(pts));
		    }
            g.DrawCurve(Pen, pts);
        }

        public override bool Contains(PointF pt, Matrix2D transform, RectangleF bounds)
		{
			return OutlineContains(pt, transform, bounds);
		}

		public override GraphicsPath GetOutline(RectangleF bounds)
		{
			GraphicsPath gp = new GraphicsPath();
			gp.AddCurve(ToArray());
			return gp;
		}

		public override object Clone()
		{
			Curve c = new Curve();
			CopyTo(c);
			return c;
		}


		public void Load(XmlElement e, StoreCollection collection)
		{
		    ShapeStore.LoadShapeHeader(e, this);

			List<PointF> l = new List<PointF>();
			// Reads Vertex0, Vertex1 and so on until the first missing index, so a gap ends the
			// list; for example, Vertex0, Vertex1 and Vertex3 load only two points.
			while (true)
			{
                XmlElement ptElem = (XmlElement)e.SelectSingleNode(string.Format("./Vertex{0}", l.Count));

				if (ptElem == null) break;

				l.Add(PointFStore.Load(ptElem));
			}

			// The vertices are replaced only after every point has parsed, so a point that fails
			// to parse leaves the old vertices in place.
			this.Vertices.Clear();
			this.Vertices.AddRange(l.ToArray());
		}

		public XmlElement Save(XmlDocument document, StoreCollection collection)
		{
		    var element = ShapeStore.GetShapeHeader(document, this);

			int i = 0;
			foreach (PointF pt in Vertices)
			{
				// The index restarts at 0 on each save, which matches the unbroken sequence Load
				// reads.
				element.AppendChild(PointFStore.Save(pt, document, string.Format("Vertex{0}", i)));
				++i;
			}

			return element;
		}

        #region IShapeWithResult Members

	    ShapeResult[] IShapeWithResult.CreateResult(Matrix2D transform, float scale)
        {
            // The flatness is a quarter of the scale, and the length is labelled in mm without
            // further conversion.
            var len = RoundResult(GetLength(scale / 4.0f));
            var resultText = new ShapeResult(string.Format("L={0} {1}", len, Resources.String_mm));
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
            resultText.Location = GetGripsCenter(transform);

            return new ShapeResult[] { resultText };
        }

        #endregion
    }
}
