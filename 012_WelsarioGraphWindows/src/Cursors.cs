/*
 * Draws two kinds of cursor line across a plotting area, one vertical at a client X and one
 * horizontal at a client Y, both hidden until Visible is set. The two classes mirror each other: a
 * location, a visibility flag, LineProperties for the look (gray, one unit wide, solid by default)
 * and a Draw that skips lines outside the area. Locations are pixels in the same coordinates as
 * the area passed to Draw, not graph values.
 */
using System.Drawing;

namespace Welsario.Graph.Windows
{
    /// <summary>
    /// A vertical line across the plotting area at client X = Location.
    /// </summary>
    public class VerticalCursor
    {
        private int m_Location;
        private bool m_Visible;
        private LineProperties m_LineProperties = new LineProperties(Color.Gray, 1f, LineStyle.Straight);

        public int Location
        {
            get { return m_Location; }
            set { m_Location = value; }
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; }
        }

        public LineProperties LineProperties
        {
            get { return m_LineProperties; }
            set { m_LineProperties = value; }
        }

        /// <summary>
        /// Draws the line when it is visible and inside the area.
        /// </summary>
        public void Draw(Graphics g, Rectangle area)
        {
            // Both edges count as inside: for an area at X 10 with width 100, Right is 110, so
            // Location 110 draws and 111 does not.
            if (!m_Visible || m_Location < area.Left || m_Location > area.Right)
                return;
            // Pen builds a new pen on each read, so it is disposed right after the single line.
            using (Pen pen = m_LineProperties.Pen)
                g.DrawLine(pen, m_Location, area.Top, m_Location, area.Bottom);
        }
    }

    /// <summary>
    /// A horizontal line across the plotting area at client Y = Location.
    /// </summary>
    public class HorizontalCursor
    {
        private int m_Location;
        private bool m_Visible;
        private LineProperties m_LineProperties = new LineProperties(Color.Gray, 1f, LineStyle.Straight);

        public int Location
        {
            get { return m_Location; }
            set { m_Location = value; }
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; }
        }

        public LineProperties LineProperties
        {
            get { return m_LineProperties; }
            set { m_LineProperties = value; }
        }

        public void Draw(Graphics g, Rectangle area)
        {
            // The same rule holds vertically: Top and Bottom themselves are inside.
            if (!m_Visible || m_Location < area.Top || m_Location > area.Bottom)
                return;
            using (Pen pen = m_LineProperties.Pen)
                g.DrawLine(pen, area.Left, m_Location, area.Right, m_Location);
        }
    }
}
