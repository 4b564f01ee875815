/*
 * Holds a result label's text, its anchor point and an anchor setting. GetRectangle measures the
 * text with the given Graphics and font, then offsets the box from Location so the chosen side or
 * centre sits on that point.
 */
using System.Drawing.Drawing2D;
using Welsario.Framework;
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.Imaging.Overlay
{
    public class ShapeResult
    {
        private string m_Text;
        private PointF m_Location;
        private AnchorStyles m_Anchor;

        public ShapeResult(string text)
        {
            this.m_Text = text;
        }

        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        public PointF Location
        {
            get { return m_Location; }
            set { m_Location = value; }
        }

        public AnchorStyles Anchor
        {
            get { return m_Anchor; }
            set { m_Anchor = value; }
        }

        public RectangleF GetRectangle(Graphics g, Font font)
        {
            RectangleF rec = new RectangleF(
                m_Location,
                g.MeasureString(m_Text, font));

            // Left wins over Right when both are set, and with neither the text is centred
            // horizontally. For example, a 40-wide label with no anchor gets dx = -20.
            float dx;
            if ((m_Anchor & AnchorStyles.Left) != 0)
                dx = 0;
            else
            if ((m_Anchor & AnchorStyles.Right) != 0)
                dx = -rec.Width;
            else
                dx = -rec.Width / 2;

            // Top wins over Bottom when both are set, and with neither the box is centred
            // vertically on Location.
            float dy;
            if ((m_Anchor & AnchorStyles.Top) != 0)
                dy = 0;
            else
            if ((m_Anchor & AnchorStyles.Bottom) != 0)
                dy = -rec.Height;
            else
                dy = -rec.Height / 2;

            rec.Offset(dx, dy);
            return rec;
        }
    }
}
