using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Welsario.Configuration;

namespace Welsario.Graph
{
    /// <summary>
    /// Curves drawn over a horizontal and a vertical axis within the range [MinX, MaxX] x
    /// [MinY, MaxY].
    /// </summary>
    [AppSettings]
    public class Graph
    {
        /// <summary>
        /// The curve list; adding or removing a curve raises the graph's CurveAdded or
        /// CurveRemoved.
        /// </summary>
        public class CurveCollection : Collection<Curve>
        {
            private readonly Graph m_Graph;

            internal CurveCollection(Graph graph)
            {
                m_Graph = graph;
            }

            protected override void InsertItem(int index, Curve item)
            {
                if (item == null)
                    throw new ArgumentNullException("item");
                base.InsertItem(index, item);
                m_Graph.OnCurveAdded(new CurveEventArgs(item));
            }

            protected override void SetItem(int index, Curve item)
            {
                if (item == null)
                    throw new ArgumentNullException("item");
                Curve old = this[index];
                base.SetItem(index, item);
                m_Graph.OnCurveRemoved(new CurveEventArgs(old));
                m_Graph.OnCurveAdded(new CurveEventArgs(item));
            }

            protected override void RemoveItem(int index)
            {
                Curve old = this[index];
                base.RemoveItem(index);
                m_Graph.OnCurveRemoved(new CurveEventArgs(old));
            }

            protected override void ClearItems()
            {
                while (Count > 0)
                    RemoveItem(Count - 1);
            }
        }

        private readonly CurveCollection m_Curves;
        private HorizontalAxis m_XAxis;
        private VerticalAxis m_YAxis;
        private float m_MinX = 0, m_MaxX = 1, m_MinY = 0, m_MaxY = 1;
        private float m_LimitMinX = float.MinValue, m_LimitMaxX = float.MaxValue, m_LimitMinY = float.MinValue, m_LimitMaxY = float.MaxValue;
        private float m_CurvesLeftMargin, m_CurvesRightMargin, m_CurvesTopMargin, m_CurvesBottomMargin;
        private bool m_DrawEmptyGraph;

        public Graph()
        {
            m_Curves = new CurveCollection(this);
            m_XAxis = new HorizontalAxis(this);
            m_YAxis = new VerticalAxis(this);
        }

        public event EventHandler<CurveEventArgs> CurveAdded;
        public event EventHandler<CurveEventArgs> CurveRemoved;

        protected virtual void OnCurveAdded(CurveEventArgs e)
        {
            if (CurveAdded != null)
                CurveAdded(this, e);
        }

        protected virtual void OnCurveRemoved(CurveEventArgs e)
        {
            if (CurveRemoved != null)
                CurveRemoved(this, e);
        }

        public CurveCollection Curves
        {
            get { return m_Curves; }
        }

        [AppSettings]
        public HorizontalAxis XAxis
        {
            get { return m_XAxis; }
        }

        [AppSettings]
        public VerticalAxis YAxis
        {
            get { return m_YAxis; }
        }

        public float MinX { get { return m_MinX; } set { m_MinX = Clamp(value, m_LimitMinX, m_LimitMaxX); } }
        public float MaxX { get { return m_MaxX; } set { m_MaxX = Clamp(value, m_LimitMinX, m_LimitMaxX); } }
        public float MinY { get { return m_MinY; } set { m_MinY = Clamp(value, m_LimitMinY, m_LimitMaxY); } }
        public float MaxY { get { return m_MaxY; } set { m_MaxY = Clamp(value, m_LimitMinY, m_LimitMaxY); } }

        /// <summary>
        /// Bounds the shown range never leaves, whether set, zoomed or scaled automatically.
        /// </summary>
        public float LimitMinX { get { return m_LimitMinX; } set { m_LimitMinX = value; } }
        public float LimitMaxX { get { return m_LimitMaxX; } set { m_LimitMaxX = value; } }
        public float LimitMinY { get { return m_LimitMinY; } set { m_LimitMinY = value; } }
        public float LimitMaxY { get { return m_LimitMaxY; } set { m_LimitMaxY = value; } }

        private static float Clamp(float v, float min, float max)
        {
            return v < min ? min : v > max ? max : v;
        }

        /// <summary>
        /// Free room that ScaleAuto leaves left of the curves, in percent of the X span.
        /// </summary>
        public float CurvesLeftMargin { get { return m_CurvesLeftMargin; } set { m_CurvesLeftMargin = value; } }
        public float CurvesRightMargin { get { return m_CurvesRightMargin; } set { m_CurvesRightMargin = value; } }
        public float CurvesTopMargin { get { return m_CurvesTopMargin; } set { m_CurvesTopMargin = value; } }
        public float CurvesBootomMargin { get { return m_CurvesBottomMargin; } set { m_CurvesBottomMargin = value; } }

        /// <summary>
        /// Whether axes are drawn while the graph holds no curve.
        /// </summary>
        public bool DrawEmptyGraph { get { return m_DrawEmptyGraph; } set { m_DrawEmptyGraph = value; } }

        /// <summary>
        /// Sets the range to the extent of all curves, widened by the curve margins. A flat extent
        /// is widened by 0.5 each way; without points the range is kept.
        /// </summary>
        public void ScaleAuto()
        {
            bool any = false;
            float minX = 0, maxX = 0, minY = 0, maxY = 0;
            foreach (Curve curve in m_Curves)
            {
                if (curve.Count == 0)
                    continue;
                if (!any)
                {
                    minX = curve.MinX; maxX = curve.MaxX; minY = curve.MinY; maxY = curve.MaxY;
                    any = true;
                }
                else
                {
                    minX = Math.Min(minX, curve.MinX); maxX = Math.Max(maxX, curve.MaxX);
                    minY = Math.Min(minY, curve.MinY); maxY = Math.Max(maxY, curve.MaxY);
                }
            }
            if (!any)
                return;
            if (minX == maxX) { minX -= 0.5f; maxX += 0.5f; }
            if (minY == maxY) { minY -= 0.5f; maxY += 0.5f; }
            float dx = maxX - minX, dy = maxY - minY;
            MinX = minX - dx * m_CurvesLeftMargin / 100f;
            MaxX = maxX + dx * m_CurvesRightMargin / 100f;
            MinY = minY - dy * m_CurvesBottomMargin / 100f;
            MaxY = maxY + dy * m_CurvesTopMargin / 100f;
        }

        /// <summary>
        /// Room the two axes need around the plotting area, given the widest expected labels.
        /// </summary>
        public Margins GetMargins(Graphics g, string xLabel, string yLabel)
        {
            Margins x = m_XAxis.GetMargins(g, xLabel);
            Margins y = m_YAxis.GetMargins(g, yLabel);
            return new Margins(Math.Max(x.Left, y.Left), Math.Max(x.Right, y.Right), Math.Max(x.Top, y.Top), Math.Max(x.Bottom, y.Bottom));
        }

        /// <summary>
        /// Draws the curves clipped to the area and both axes along its left and bottom edges.
        /// </summary>
        public void Draw(Graphics g, RectangleF area)
        {
            if (m_Curves.Count == 0 && !m_DrawEmptyGraph)
                return;
            if (m_MaxX <= m_MinX || m_MaxY <= m_MinY)
                return;

            Region oldClip = g.Clip;
            g.SetClip(area, CombineMode.Intersect);
            foreach (Curve curve in m_Curves)
                curve.Draw(g, area, m_MinX, m_MaxX, m_MinY, m_MaxY);

            // The axes are drawn unclipped: Mono's libgdiplus misplaces a clip under the axes'
            // flipped transform.
            g.ResetClip();
            PointF origin = new PointF(area.Left, area.Bottom);
            m_XAxis.Draw(g, origin, area.Width, m_MinX, m_MaxX);
            m_YAxis.Draw(g, origin, area.Height, m_MinY, m_MaxY);
            g.Clip = oldClip;
        }
    }
}
