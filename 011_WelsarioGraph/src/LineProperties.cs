/*
 * Describes a drawn line by colour, width and LineStyle, and turns it into GDI+ drawing objects on
 * demand. Each read of Pen, SolidPen or Brush builds a new object, so the caller owns it and
 * should dispose it, as the cursors do with a using block. The settings are plain fields with no
 * checks; any width is stored as given.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Welsario.Configuration;

namespace Welsario.Graph
{
    public enum LineStyle
    {
        Straight,
        Dash,
        Dot,
        DashDot,
        DashDotDot,
    }

    /// <summary>
    /// Colour, width and style of a drawn line.
    /// </summary>
    [AppSettings]
    public class LineProperties
    {
        private Color m_Color = Color.Black;
        private float m_Width = 1f;
        private LineStyle m_Style = LineStyle.Straight;

        public LineProperties()
        {
        }

        public LineProperties(Color color, float width, LineStyle style)
        {
            m_Color = color;
            m_Width = width;
            m_Style = style;
        }

        [AppSettings]
        public Color Color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        [AppSettings]
        public float Width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        [AppSettings]
        public LineStyle Style
        {
            get { return m_Style; }
            set { m_Style = value; }
        }

        /// <summary>
        /// A new pen in the line's colour, width and style.
        /// </summary>
        public Pen Pen
        {
            get
            {
                Pen pen = new Pen(m_Color, m_Width);
                // Straight has no case, so the pen keeps the solid dash style a new Pen starts
                // with; each other member sets the DashStyle of the same name.
                switch (m_Style)
                {
                    case LineStyle.Dash: pen.DashStyle = DashStyle.Dash; break;
                    case LineStyle.Dot: pen.DashStyle = DashStyle.Dot; break;
                    case LineStyle.DashDot: pen.DashStyle = DashStyle.DashDot; break;
                    case LineStyle.DashDotDot: pen.DashStyle = DashStyle.DashDotDot; break;
                }
                return pen;
            }
        }

        /// <summary>
        /// A new solid one-pixel pen in the line's colour, for ticks.
        /// </summary>
        public Pen SolidPen
        {
            // Width and Style play no part here, so ticks stay thin and unbroken even when the
            // line itself is wide or dashed.
            get { return new Pen(m_Color); }
        }

        public Brush Brush
        {
            // A new SolidBrush in the line's colour, owned by the caller like the pens; Width and
            // Style are ignored.
            get { return new SolidBrush(m_Color); }
        }
    }
}
