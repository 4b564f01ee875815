/*
 * Defines the base shape, a vertex-list shape and an open polyline for an image overlay editor.
 * Shape holds the colour pens and brush, draws round grips, hit-tests through the path returned by
 * GetOutline, and raises ShapeChanged when colour, completeness or geometry change. VertexList
 * keeps its geometry as a list of points whose indices are also the grip indices. Polyline draws
 * those points as connected segments, stores them as numbered XML children, and reports its length
 * with optional statistics as a ShapeResult.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using System.Windows.Forms;
using Welsario.Framework;

namespace Welsario.Imaging.Overlay
{
    public delegate void ShapeChangedHandler(object sender);

    public abstract class Shape: ICloneable, IGuidObject
    {
        /// <summary>
        /// When set, Polyline first draws a black copy of the line one unit down and right, under
        /// the coloured line.
        /// </summary>
        private bool drawWatermark = true;
        private bool showResult = true;
        private Guid guid = Guid.NewGuid();

        /// <summary>
        /// Grips are 10×10 squares centred on the point; GripSize / 2 is integer division, giving
        /// 5.
        /// </summary>
        public const int GripSize = 10;
        protected static readonly Pen GripPen = new Pen(Color.Black);
        protected static readonly Brush GripBrush = new SolidBrush(Color.White);
        /// <summary>
        /// Resize cursors in 45-degree steps, so advancing an index rotates the cursor;
        /// RectangleArea.GetDragCursor relies on this order.
        /// </summary>
        protected static Cursor[] CursorRound = new Cursor[] {
                Cursors.SizeWE, Cursors.SizeNWSE, Cursors.SizeNS, Cursors.SizeNESW
            };

        private Pen m_Pen;
        private Pen m_PenDashed;
        private SolidBrush m_Brush;
        private bool m_Complete = false;

        protected StatInfo statInfo = null;

        // Returns the postion of grips
        public abstract PointF[] GetGrips(Matrix2D transform);

        // Draws shape
        public abstract void Draw(Graphics g,
            Matrix2D transform, RectangleF bounds);

        // Test if shape contains point
        public abstract bool Contains(PointF pt,
            Matrix2D transform, RectangleF bounds);

        // Returns outline as graphics path
        public abstract GraphicsPath GetOutline(RectangleF bounds);

        // Drags shape by delta
        public abstract void Drag(PointF oldPos, PointF newPos);

        // Returns whether drag is allowed
        public abstract bool DragGrip(int gripIndex, PointF oldPos, PointF newPos);

        // Applies transformation matrix
        public abstract void Transform(Matrix2D transform);

        public bool DrawWatermark {
            get { return drawWatermark; }
            set { drawWatermark = value; }
        }

        public bool ShowResult
        {
            get { return showResult; }
            set { showResult = value; }
        }

        // Clone this object
        public abstract object Clone();

        public event EventHandler ShapeChanged = null;

        public StatInfo StatInfo {
            get { return statInfo; }
            set { statInfo = value; }
        }

        public Shape()
        {
            Color c = Color.White;
            
            // Pens of width 0 draw one pixel wide whatever the graphics transform is.
            m_Pen = new Pen(c, 0);
            
            m_PenDashed = new Pen(c, 0);
            m_PenDashed.DashStyle = DashStyle.Dash;
            
            m_Brush = new SolidBrush(c);
        }
        
        public virtual Color Color
        {
            get { return m_Pen.Color; }
            set { 
                // All three drawing objects share one colour, so changing it here keeps pen,
                // dashed pen and brush in step before listeners are told.
                m_Pen.Color = value;
                m_PenDashed.Color = value;
                m_Brush.Color = value;
                if (ShapeChanged != null)
                    ShapeChanged(this, EventArgs.Empty);
            }
        }

        public virtual Pen Pen
        {
            get { return m_Pen; }
        }

        public virtual Pen PenDashed
        {
            get { return m_PenDashed; }
        }

        public virtual Brush Brush
        {
            get { return m_Brush; }
        }

        public virtual bool Complete
        {
            get { return m_Complete; }
            set { 
                m_Complete = value;
                if (ShapeChanged != null)
                    ShapeChanged(this, EventArgs.Empty);
            }
        }

        public virtual void DrawGrips(Graphics g,
            Matrix2D transform, int? editIndex)
        {
            foreach (PointF grip in GetGrips(transform))
            {
                // editIndex counts down once per grip. The grip reached when it hits 0 is drawn
                // outline-only as the edited one; editIndex 2 marks the third grip, and null marks
                // none.
                if (editIndex == 0 && editIndex.HasValue)
                    DrawEditGrip(g, grip);
                else
                    DrawGrip(g, grip);

                if (editIndex.HasValue) editIndex = editIndex - 1;
            }
        }

        public virtual void DrawGrips(Graphics g,
            Matrix2D transform)
        {
            foreach (PointF grip in GetGrips(transform))
                DrawGrip(g, grip);
        }

        protected void DrawEditGrip(Graphics g, PointF grip)
        {
            RectangleF rec = GetGripRectangle(grip);
            int x = (int)Math.Round(rec.X);
            int y = (int)Math.Round(rec.Y);
            int width = (int)Math.Round(rec.Width);
            int height = (int)Math.Round(rec.Height);
            // The edit grip is only outlined, not filled, which is how it differs from DrawGrip.
            g.DrawEllipse(GripPen, x, y, width, height);
        }

        protected void DrawGrip(Graphics g, PointF grip)
        {
            RectangleF rec = GetGripRectangle(grip);
            int x = (int)Math.Round(rec.X);
            int y = (int)Math.Round(rec.Y);
            int width = (int)Math.Round(rec.Width);
            int height = (int)Math.Round(rec.Height);
            g.FillEllipse(GripBrush, x, y, width, height);
            g.DrawEllipse(GripPen, x, y, width, height);
        }

        public static RectangleF GetGripRectangle(PointF pt)
        {
            // A point (100, 50) gives the square (95, 45, 10, 10).
            return new RectangleF(
                pt.X - GripSize / 2, pt.Y - GripSize / 2,
                GripSize, GripSize);
        }

        public virtual bool OutlineContains(PointF pt, 
            Matrix2D transform, RectangleF bounds)
        {
            // A point counts as on the outline when it falls within a 10-unit-wide stroke of the
            // transformed path, so about 5 units either side. This suits open shapes that have no
            // interior.
            GraphicsPath path = GetOutline(bounds);
            using(Matrix m = transform.QueryMatrix())
            {
                path.Transform(m);
                using (Pen pen = new Pen(Color.Black, GripSize))
                    return path.IsOutlineVisible(pt, pen);
            }
        }

        public virtual bool InteriorContains(PointF pt,
            Matrix2D transform, RectangleF bounds)
        {
            GraphicsPath path = GetOutline(bounds);
            using (Matrix m = transform.QueryMatrix())
            {
                path.Transform(m);
                // Tests the filled area of the transformed outline rather than its edge.
                return path.IsVisible(pt);
            }
        }

        public virtual Cursor GetDragCursor(int gripIndex, Matrix2D transform)
        {
            return null;
        }

        public void CopyTo(Shape dst)
        {
            // Setting Color through the property raises ShapeChanged on dst. The copy keeps its
            // own Guid and watermark setting.
            dst.Color = this.Color;
            dst.Complete = this.Complete;
            dst.statInfo = this.statInfo;
            dst.showResult = this.showResult;
        }

        public static double RoundResult(double value)
        {
            double abs = Math.Abs(value);
            if (abs > 0) {
                // Picks the number of decimals from the magnitude. For 0.00345, Log10(289.9) is
                // 2.46, so n = 3 and the value is rounded to 5 decimals. For 123.456 n is
                // negative, giving 123.46. Zero is returned unchanged.
                int n = (int)Math.Ceiling(Math.Log10(1 / abs));
                if (n >= 0)
                    value = Math.Round(value, n + 2);
                else
                    value = Math.Round(value, 2);
            }
            return value;
        }

        public virtual void PerformShapeChanged()
        {
            if (ShapeChanged != null)
                ShapeChanged(this, EventArgs.Empty);
        }

        protected static PointF WatermarkShiftPoint(PointF point)
        {
            // The watermark helpers all shift by one unit right and down, giving a dark offset
            // copy behind the coloured drawing.
            return new PointF(point.X + 1, point.Y + 1);
        }

        protected static PointF[] WatermarkShiftPoints(PointF[] points)
        {
            PointF[] shift = new PointF[points.Length];
            for (int i = 0; i < shift.Length; i++) {
                shift[i] = new PointF(points[i].X + 1, points[i].Y + 1);
            }
            return shift;
        }

        protected static RectangleF WatermarkShiftRectangle(RectangleF rectangle)
        {
            RectangleF shift = new RectangleF(
                rectangle.Left + 1, rectangle.Top + 1,
                rectangle.Width, rectangle.Height);
            return shift;
        }

        public Guid Guid
        {
            get { return guid; }
            set { guid = value; }
        }
    }

    public abstract class VertexList : Shape
    {
        /// <summary>
        /// One cross cursor, loaded from an embedded resource, is used for every vertex grip.
        /// </summary>
        static private Cursor m_CrossCursor = new Cursor(
            typeof(VertexList), "Resources.Cross.cur");

        private List<PointF> m_Vertices = new List<PointF>();

        /// <summary>
        /// Returns the live list. Edits through it change the shape but raise no ShapeChanged.
        /// </summary>
        public List<PointF> Vertices
        {
            get { return m_Vertices; }
        }

        public PointF[] ToArray()
        {
            return m_Vertices.ToArray();
        }

        public override PointF[] GetGrips(Matrix2D transform)
        {
            // ToArray gives a copy, so transforming the grips leaves the stored vertices
            // untouched.
            PointF[] points = this.ToArray();
            transform.TransformPoints(points);
            return points;
        }

        public virtual PointF GetGripsCenter(Matrix2D transform)
        {
            PointF[] points = GetGrips(transform);
            PointF center = new PointF(0, 0);
            foreach (PointF point in points) {
                center.X += point.X;
                center.Y += point.Y;
            }
            // With no vertices both sums are 0 / 0, so the centre is NaN.
            center.X /= points.Length;
            center.Y /= points.Length;
            return center;
        }

        public override void Drag(PointF oldPos, PointF newPos)
        {
            float dx = newPos.X - oldPos.X;
            float dy = newPos.Y - oldPos.Y;
            for (int i = 0; i < m_Vertices.Count; i++)
            {
                PointF vertex = m_Vertices[i];
                vertex.X += dx;
                vertex.Y += dy;
                m_Vertices[i] = vertex;
            }
            PerformShapeChanged();
        }

        public override bool DragGrip(int gripIndex, PointF oldPos, PointF newPos)
        {
            float dx = newPos.X - oldPos.X;
            float dy = newPos.Y - oldPos.Y;
            // The grip index is the vertex index; an index outside the list makes the List indexer
            // throw. Any move is accepted, so the method always returns true.
            PointF vertex = m_Vertices[gripIndex];
            vertex.X += dx;
            vertex.Y += dy;
            m_Vertices[gripIndex] = vertex;
            PerformShapeChanged();
            return true;
        }

        public override Cursor GetDragCursor(int gripIndex, Matrix2D transform)
        {
            return m_CrossCursor;
        }

        public override void Transform(Matrix2D transform)
        {
            PointF[] points = this.ToArray();
            transform.TransformPoints(points);
            // Replaces the list object, so a reference taken earlier from Vertices no longer
            // tracks the shape.
            m_Vertices = new List<PointF>(points);
        }

        public void CopyTo(VertexList dst)
        {
            // Copies the list so that the clone and the source can be edited independently.
            dst.m_Vertices = new List<PointF>(m_Vertices);
            base.CopyTo(dst);
        }
    }

    public class Polyline: VertexList, IStorable, IGuidObject, IShapeWithResult
    {
        public float Length
        {
            get
            {
                return GetLength(ToArray());
            }
        }

        public static float GetLength(PointF[] vertices)
        {
            float d = 0;
            // Sums the segment lengths: (0,0), (3,4), (3,10) gives 5 + 6 = 11. Fewer than two
            // vertices give 0.
            for (int i = 0; i < vertices.Length - 1; i++) {
                Vector v = Vector.Subtract(vertices[i], vertices[i + 1]);
                d += v.Scalar;
            }
            return d;
        }

        public override void Draw(Graphics g, Matrix2D transform, RectangleF bounds)
        {
            PointF[] points = GetGrips(transform);
            if (DrawWatermark) {
                // The watermark is drawn first so the coloured line lies on top of it.
                g.DrawLines(Pens.Black, WatermarkShiftPoints(points));
            }
            g.DrawLines(Pen, points);
        }

        public override bool Contains(PointF pt, Matrix2D transform, RectangleF bounds)
        {
            // A polyline is open, so only a hit near the line itself counts.
            return OutlineContains(pt, transform, bounds);
        }

        public override GraphicsPath GetOutline(RectangleF bounds)
        {
            GraphicsPath path = new GraphicsPath();
            // The path has the untransformed vertices; bounds is not used.
            path.AddLines(ToArray());
            return path;
        }

        public override object Clone()
        {
            Polyline polyline = new Polyline();
            CopyTo(polyline);
            return polyline;
        }

        #region IStorable Members

        public void Load(XmlElement e, StoreCollection collection)
        {
            ShapeStore.LoadShapeHeader(e, this);
            List<PointF> vertices = new List<PointF>();
            while (true)
            {
                // Reads Vertex0, Vertex1 and so on up to the first missing index, so a gap in the
                // numbering drops every later vertex.
                XmlElement vertexElement = (XmlElement)e.SelectSingleNode(String.Format("./Vertex{0}", vertices.Count));
                if (vertexElement == null)
                    break;
                vertices.Add(PointFStore.Load(vertexElement));
            }
            // Fills the existing list rather than replacing it, so references to Vertices stay
            // valid.
            Vertices.Clear();
            Vertices.AddRange(vertices.ToArray());
        }

        public XmlElement Save(XmlDocument document, StoreCollection collection)
        {
            XmlElement element = ShapeStore.GetShapeHeader(document, this);
            int i = 0;
            foreach (PointF vertex in Vertices) {
                // Child names follow the list order, matching the numbering that Load expects.
                element.AppendChild(PointFStore.Save(vertex, document,
                    String.Format("Vertex{0}", i)));
                i++;
            }
            return element;
        }

        #endregion

        #region IShapeWithResult Members

        ShapeResult[] IShapeWithResult.CreateResult(Matrix2D transform, float scale)
        {
            // The length comes from the untransformed vertices and is rounded by RoundResult
            // before formatting.
            double length = RoundResult(Length);

            ShapeResult result = new ShapeResult(
                String.Format("L={0} {1}", length, Properties.Resources.String_mm));

            // Average and dispersion are each added on a new line with two decimals, and only when
            // a value is present.
            if (statInfo != null)
            {
                StringBuilder text = new StringBuilder();
                text.Append(result.Text);
                if (statInfo.Average.HasValue)
                {
                    text.Append(Environment.NewLine);
                    text.Append(String.Format("E={0:n2}", (double)statInfo.Average.Value));
                }
                if (statInfo.Dispersion.HasValue)
                {
                    text.Append(Environment.NewLine);
                    text.Append(String.Format("D={0:n2}", (double)statInfo.Dispersion.Value));
                }
                result = new ShapeResult(text.ToString());
            }

            // The label is placed at the mean of the displayed vertices.
            result.Location = GetGripsCenter(transform);
            return new ShapeResult[] { result };
        }

        #endregion

        private Guid guid = Guid.NewGuid();

    }
}
