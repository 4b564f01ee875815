/*
 * A text annotation shape that holds a position, a string, a font and an optional metric font
 * size. It draws the string at its transformed position and measures it with GDI+ for hit tests,
 * outlines and the edit box. It is moved through its single grip and edited in place by a WinForms
 * text box laid over the control. It is saved to and loaded from XML attributes. Property setters
 * and Drag call PerformShapeChanged; Transform changes the position without calling it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

using Welsario.Framework;

namespace Welsario.Imaging.Overlay
{
    /// <summary>
    /// Text written at Location. The font size is in screen points, or, when MetricFontSize is
    /// set, in image (metric) units so the text scales with the image.
    /// </summary>
    public class TextBox : Shape, IStorable, IGuidObject
    {
        /// <summary>
        /// Position in shape coordinates; drawing, grips and hit tests all pass it through
        /// TransformPoint first.
        /// </summary>
        protected PointF m_Location;
        private string m_Text = string.Empty;
        /// <summary>
        /// Clone and CopyTo pass this Font object on by reference, so copies share one instance.
        /// </summary>
        private Font m_Font = new Font(FontFamily.GenericSansSerif, 12f);
        /// <summary>
        /// Null means Font's own point size is used; a value is a size in shape units that
        /// GetDrawFont scales by the transform.
        /// </summary>
        private float? m_MetricFontSize;

        public virtual string Text
        {
            get { return m_Text; }
            set
            {
                // Null is stored as an empty string, so measuring and drawing never see null.
                m_Text = value ?? string.Empty;
                PerformShapeChanged();
            }
        }

        public PointF Location
        {
            get { return m_Location; }
            set
            {
                m_Location = value;
                PerformShapeChanged();
            }
        }

        public Font Font
        {
            get { return m_Font; }
            set
            {
                m_Font = value;
                PerformShapeChanged();
            }
        }

        public float? MetricFontSize
        {
            get { return m_MetricFontSize; }
            set
            {
                m_MetricFontSize = value;
                PerformShapeChanged();
            }
        }

        /// <summary>
        /// The font as drawn through transform: with MetricFontSize it is scaled by the transform's
        /// x scale, else the given font as it is.
        /// </summary>
        protected Font GetDrawFont(Matrix2D transform, Font font)
        {
            // Returns a clone so callers can dispose the result in a using block without disposing
            // the shape's font.
            if (m_MetricFontSize == null)
                return (Font)font.Clone();
            // The length of the transformed unit x vector is the transform's x scale, and rotation
            // leaves it unchanged. For example, MetricFontSize 5 with an x scale of 2.4 gives a 12
            // point font.
            PointF unit = transform.TransformVector(new PointF(1, 0));
            float size = m_MetricFontSize.Value * new Vector(unit.X, unit.Y).Scalar;
            // A size of at least 1 keeps the Font constructor from rejecting a zero or negative
            // size when the view is zoomed far out.
            return new Font(font.FontFamily, Math.Max(1f, size), font.Style, GraphicsUnit.Point);
        }

        /// <summary>
        /// Client rectangle the text covers when drawn through transform.
        /// </summary>
        public RectangleF GetClientRectangle(Matrix2D transform)
        {
            PointF location = transform.TransformPoint(m_Location);
            // A 1x1 scratch bitmap only supplies a Graphics to measure with. Empty text is
            // measured as one space, so an empty box still has a height that can be hit and
            // edited.
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = GetDrawFont(transform, m_Font))
                return new RectangleF(location, g.MeasureString(Text.Length == 0 ? " " : Text, font));
        }

        public override PointF[] GetGrips(Matrix2D transform)
        {
            // A single grip at the text position; DragGrip moves the whole text.
            return new PointF[] { transform.TransformPoint(m_Location) };
        }

        public virtual void Draw(Graphics g, Matrix2D transform, Font font)
        {
            string text = Text;
            // Nothing is drawn for empty text, although GetClientRectangle still reports a
            // one-space rectangle.
            if (string.IsNullOrEmpty(text))
                return;
            PointF location = transform.TransformPoint(m_Location);
            using (Font drawFont = GetDrawFont(transform, font))
            {
                // The black watermark copy is drawn first at a shifted point, so the coloured text
                // lies on top of it.
                if (DrawWatermark)
                    g.DrawString(text, drawFont, Brushes.Black, WatermarkShiftPoint(location));
                g.DrawString(text, drawFont, Brush, location);
            }
        }

        public override void Draw(Graphics g, Matrix2D transform, RectangleF bounds)
        {
            // The overload that takes a font lets callers draw with a different font; this one
            // uses the shape's own font.
            Draw(g, transform, m_Font);
        }

        public override bool Contains(PointF pt, Matrix2D transform, RectangleF bounds)
        {
            // The edge and the interior are the same measured rectangle; bounds is not used.
            return InteriorContains(pt, transform, bounds);
        }

        public override bool InteriorContains(PointF pt, Matrix2D transform, RectangleF bounds)
        {
            return GetClientRectangle(transform).Contains(pt);
        }

        /// <summary>
        /// The text rectangle in shape coordinates, measured as if one unit were one pixel.
        /// </summary>
        public override GraphicsPath GetOutline(RectangleF bounds)
        {
            GraphicsPath path = new GraphicsPath();
            // The identity matrix keeps the location in shape coordinates and gives a metric font
            // a scale of 1, so MetricFontSize 5 is measured as 5 points.
            path.AddRectangle(GetClientRectangle(new Matrix2D()));
            return path;
        }

        public override void Drag(PointF oldPos, PointF newPos)
        {
            // Moves by the offset between the old and new pointer positions.
            m_Location = m_Location + Vector.Subtract(newPos, oldPos);
            PerformShapeChanged();
        }

        public override bool DragGrip(int gripIndex, PointF oldPos, PointF newPos)
        {
            // Any grip index moves the whole text, and the call always reports success.
            Drag(oldPos, newPos);
            return true;
        }

        public override void Transform(Matrix2D transform)
        {
            // Only the position is mapped; the font size does not change with the transform.
            m_Location = transform.TransformPoint(m_Location);
        }

        /// <summary>
        /// Opens an edit box over the text on control; Enter or leaving the box stores the text,
        /// Escape drops the edit.
        /// </summary>
        public void EditText(Control control, Matrix2D transform)
        {
            // The transform must map shape coordinates to the control's client coordinates,
            // because the editor is placed there.
            RectangleF rect = GetClientRectangle(transform);
            System.Windows.Forms.TextBox editor = new System.Windows.Forms.TextBox();
            editor.Multiline = true;
            // The editor shows the unscaled m_Font, not the metric-scaled draw font.
            editor.Font = m_Font;
            editor.Text = Text;
            // The editor is at least 100x20 pixels and 20 and 8 pixels larger than the measured
            // text, so there is room to type.
            editor.Bounds = new System.Drawing.Rectangle((int)rect.X, (int)rect.Y, Math.Max(100, (int)rect.Width + 20), Math.Max(20, (int)rect.Height + 8));
            // finish can be reached from both the key handler and Leave. The done flag makes every
            // call after the first do nothing, so the text is stored at most once and the editor
            // is disposed at most once.
            bool done = false;
            Action<bool> finish = delegate(bool store)
            {
                if (done)
                    return;
                done = true;
                // Storing through the Text setter raises PerformShapeChanged.
                if (store)
                    Text = editor.Text;
                control.Controls.Remove(editor);
                editor.Dispose();
                // Repaints the control once the editor is gone.
                control.Invalidate();
            };
            editor.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Escape)
                    finish(false);
                else if (e.KeyCode == Keys.Enter && !e.Shift)
                {
                    // Suppressing the key press keeps plain Enter from adding a newline.
                    // Shift+Enter is passed on, so the multiline box still takes line breaks.
                    e.SuppressKeyPress = true;
                    finish(true);
                }
            };
            // Moving focus away commits the edit.
            editor.Leave += delegate { finish(true); };
            control.Controls.Add(editor);
            editor.Focus();
        }

        public override object Clone()
        {
            TextBox textBox = new TextBox();
            // CopyTo fills the text fields and then the base Shape state.
            CopyTo(textBox);
            return textBox;
        }

        public void CopyTo(TextBox dst)
        {
            dst.m_Location = m_Location;
            dst.m_Text = m_Text;
            dst.m_Font = m_Font;
            dst.m_MetricFontSize = m_MetricFontSize;
            base.CopyTo(dst);
        }

        #region IStorable Members

        public virtual void Load(XmlElement e, StoreCollection collection)
        {
            ShapeStore.LoadShapeHeader(e, this);
            // The position is a Location child element, not an attribute.
            m_Location = PointFStore.Load(e.SelectSingleNode("./Location"));
            // GetAttribute returns an empty string for a missing attribute, so a missing Text
            // loads as empty text.
            m_Text = e.GetAttribute("Text");
            // Without a Font attribute the current font is kept.
            if (e.GetAttribute("Font") != string.Empty)
                m_Font = FontStore.Load(e.GetAttribute("Font"));
            string metric = e.GetAttribute("MetricFontSize");
            // An empty or missing value means no metric size. The invariant culture matches Save,
            // so "2.5" reads back the same on any locale; malformed text makes float.Parse throw.
            m_MetricFontSize = metric == string.Empty ? (float?)null : float.Parse(metric, CultureInfo.InvariantCulture);
        }

        public virtual XmlElement Save(XmlDocument document, StoreCollection collection)
        {
            XmlElement element = ShapeStore.GetShapeHeader(document, this);
            element.AppendChild(PointFStore.Save(m_Location, document, "Location"));
            element.SetAttribute("Text", m_Text);
            element.SetAttribute("Font", FontStore.Save(m_Font));
            // The attribute is written only when a value is set, which lets Load restore null from
            // its absence.
            if (m_MetricFontSize != null)
                element.SetAttribute("MetricFontSize", m_MetricFontSize.Value.ToString(CultureInfo.InvariantCulture));
            return element;
        }

        #endregion
    }
}
