/*
 * Holds one text block of an overlay and draws it inside a rectangle whose position and size are
 * fractions of the drawing area. Load deserializes the boxes from XML and attaches the shared
 * InfoSchemaSpec to each one. SetTextFromInfo then evaluates each named function in Info against
 * that schema and joins the results into Text. GetPreferredFontSize searches for the largest font
 * at which all lines fit, and Draw paints each line, optionally over a translucent background.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Information box of an overlay
    /// </summary>
    public class InfoBox : ICloneable
    {
        /// <summary>
        /// Relative rectangle: X, Y, Width and Height are multiplied by the drawing area's width
        /// and height, not used as pixels.
        /// </summary>
        private RectangleF m_Bounds;
        /// <summary>
        /// Fraction of the area's width (horizontally) and height (vertically) trimmed from each
        /// side of the scaled bounds.
        /// </summary>
        private float m_Margin;
        private string m_Text;
        /// <summary>
        /// Lines of m_Text, kept in step by the Text setter so drawing and measuring do not split
        /// the text again.
        /// </summary>
        private string[] m_TextLines;
        private ContentAlignment m_TextAlign = ContentAlignment.TopLeft;
        private bool m_Visible = true;
        /// <summary>
        /// Static, so one color is shared by every box; it is read from the local settings once,
        /// when the type is first used.
        /// </summary>
        private static Color m_TextColor = Welsario.Framework.SerializableSettings<Configuration.LocalSettings>.Instance.OverlayColor;
        private static Color m_BackColor = Color.FromArgb(190, Color.Black);
        private Function[] m_Info;
        private InfoSchemaSpec m_Schema;

        /// <summary>
        /// Fixed width, the size is determined by the level of zoom
        /// </summary>
        [XmlIgnore]
        public System.Drawing.RectangleF Bounds
        {
            get { return m_Bounds; }
            set { m_Bounds = value; }
        }

        [XmlIgnore]
        public float Margin
        {
            get { return m_Margin; }
            set { m_Margin = value; }
        }

        [XmlIgnore]
        public string Text
        {
            get { return m_Text; }
            set 
            { 
                m_Text = value;
                // Empty entries are dropped, so blank lines, including those produced when
                // SetTextFromInfo skips empty results, are never drawn or measured.
                m_TextLines = m_Text != null ? m_Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries) : null; 
            }
        }

        public Function[] Info
        {
            get { return m_Info; }
            set { m_Info = value; }
        }

        [XmlAttribute]
        public ContentAlignment TextAlign
        {
            get { return m_TextAlign; }
            set { m_TextAlign = value; }
        }

        [XmlIgnore]
        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; }
        }

        /// <summary>
        /// Static setter: changing it recolors every box on its next Draw.
        /// </summary>
        public static Color TextColor
        {
            get { return m_TextColor; }
            set { m_TextColor = value; }
        }

        /// <summary>
        /// Get the preferred text font size
        /// </summary>
        public float GetPreferredFontSize(Graphics g, Rectangle area, FontFamily fontFamily)
        {
            // Returns 48, the same ceiling GetTextFontSize stops at, when there is nothing to
            // measure.
            if (m_Text == null || m_Text.Length == 0 || !m_Visible) return 48F;

            // Scales the relative bounds to pixels, e.g. area 1000x500 at the origin with bounds
            // (0.1, 0.2, 0.5, 0.3) gives (100, 100, 500, 150); margin 0.02 then shrinks each side
            // by 20 and 10, giving (120, 110, 460, 130).
            var bounds = new RectangleF(area.X + area.Width * m_Bounds.X, area.Y + area.Height * m_Bounds.Y,
                area.Width * m_Bounds.Width, area.Height * m_Bounds.Height);
            bounds.Inflate(-(int)(m_Margin * area.Width), -(int)(m_Margin * area.Height));

            return GetTextFontSize(g, bounds, fontFamily);
        }

        public void Draw(Graphics g, Rectangle area, Font textFont)
        {
            if (m_Text == null || m_Text.Length == 0 || !m_Visible) return;

            var bounds = new RectangleF(area.X + area.Width * m_Bounds.X, area.Y + area.Height * m_Bounds.Y,
                area.Width * m_Bounds.Width, area.Height * m_Bounds.Height);

            bounds.Inflate(-(int)(m_Margin * area.Width), -(int)(m_Margin * area.Height));
            // Draw trims a further 3 pixels on every side that GetPreferredFontSize does not, so
            // the drawing area is 6 pixels narrower and shorter than the measured one.
            bounds.Inflate(-3, -3);

            var textRectangle = bounds;

            using (SolidBrush textBrush = new SolidBrush(m_TextColor))
            using (SolidBrush backBrush = new SolidBrush(m_BackColor))
            {
                // Only the four corner alignments are handled; any other ContentAlignment value
                // draws left- and top-aligned.
                bool rightAligned = (m_TextAlign == ContentAlignment.BottomRight || m_TextAlign == ContentAlignment.TopRight);
                bool bottomAligned = (m_TextAlign == ContentAlignment.BottomLeft || m_TextAlign == ContentAlignment.BottomRight);

                // Bottom alignment starts at the lower edge and stacks lines upwards, which is why
                // the line order is reversed next.
                if (bottomAligned) textRectangle.Y = textRectangle.Bottom;

                // Reverses a copy so the cached m_TextLines keeps its top-to-bottom order for
                // GetSize and for later calls.
                var lines = (string[])m_TextLines.Clone();
                if (bottomAligned) Array.Reverse(lines);

                foreach (var text in lines)
                {
                    SizeF textSize = g.MeasureString(text, textFont);

                    // A line wider than the box is not drawn at all, and it does not advance the
                    // vertical position.
                    if (textSize.Width <= bounds.Width)
                    {
                        textRectangle.Size = textSize;
                        float difference = bounds.Width - textRectangle.Width;
                        if (difference > 0 & rightAligned)
                            textRectangle.X += difference;

                        // Moves up by this line's height before drawing, so its bottom edge sits
                        // on the previous line's top.
                        if (bottomAligned) textRectangle.Y -= textRectangle.Height;

                        // The setting is read for every line, so a change takes effect on the next
                        // Draw.
                        if (Welsario.Framework.SerializableSettings<ControllersSettings>.Instance.BackgroundUnderOverlay)
                        { 
                          g.FillRectangle(backBrush, textRectangle);
                        }

                        // Texto de sombra
                        g.DrawString(text,
                                    textFont, Brushes.Black, new PointF(textRectangle.Location.X + 1,
                                                                        textRectangle.Location.Y + 1));

                        // Texto de información
                        g.DrawString(text,
                                    textFont, textBrush, textRectangle.Location);

                        // Resets X after a right-aligned shift; for top alignment the next line
                        // starts at this line's bottom.
                        textRectangle.X = bounds.X;
                        if (!bottomAligned) textRectangle.Y = textRectangle.Bottom;
                    }
                }
            }
        }

        private float GetTextFontSize(Graphics g, RectangleF rect, FontFamily fontFamily)
        {
            // Grows the font in 0.5-point steps from 2 until the text block no longer fits, then
            // steps back one size; e.g. if 10.5 is the first size that overflows, 10 is returned.
            float fontSize = 2;

            do
            {
                using (Font font = new Font(fontFamily, fontSize))
                {
                    SizeF size = GetSize(g,font);

                    if (size.Width > rect.Width)
                    {
                        // The floor of 2 keeps the result at 2 when even the first size overflows.
                        fontSize = System.Math.Max(2f, fontSize - 0.5f);
                        break;
                    }

                    if (size.Height > rect.Height)
                    {
                        fontSize = System.Math.Max(2f, fontSize - 0.5f);
                        break;
                    }

                    fontSize += 0.5f;
                }
            }
            while (fontSize < 48);

            // If the text still fits below 48, the loop ends with 48 itself, which is never
            // measured.
            return fontSize;
        }

        private SizeF GetSize(Graphics g, Font font)
        {
            // Block size: the widest line's width and the sum of all line heights.
            var size = new SizeF();

            foreach (string text in m_TextLines)
            {
                SizeF text_size = g.MeasureString(text, font);
                if (text_size.Width > size.Width)
                    size.Width = text_size.Width;
                size.Height += text_size.Height;
            }

            return size;
        }
        #region XML Serialization
        static XmlSerializer m_Serializer = Framework.XmlSerializerCache.GetSerializer(typeof(InfoBox[]));

        /// <summary>
        /// Load the information boxes from an xml stream
        /// </summary>
        public static InfoBox[] Load(System.IO.Stream stream, InfoSchemaSpec schema)
        {
            // Each box needs the schema before SetTextFromInfo, which locks on it and evaluates
            // through it.
            InfoBox[] boxes = (InfoBox[])m_Serializer.Deserialize(stream);
            Array.ForEach(boxes, delegate(InfoBox box) { box.m_Schema = schema; });
            return boxes;
        }

        /// <summary>
        /// Update text with InfoEx information
        /// </summary>
        [System.Diagnostics.DebuggerHidden()]
        public void SetTextFromInfo(object data, object container)
        {
            // With null data the text becomes empty, so Draw draws nothing and
            // GetPreferredFontSize returns 48.
            var sb = new System.Text.StringBuilder();

            if (data != null)
            {
                int i = 0;

                foreach (var function in m_Info)
                {
                    string text = null;

                    try
                    {
                        // Evaluation of the shared schema is serialized across all boxes that lock
                        // on it.
                        lock (m_Schema)
                        {
                            object result = m_Schema.Evaluate(data, container, function.Name);
                            if (result != null)
                                text = result.ToString();
                        }
                    }
                    catch
                    {
                    }

                    // Failed evaluations, whose exceptions are swallowed above, and null or empty
                    // results add nothing to the text.
                    if (text != null && text.Length > 0)
                    {
                        sb.Append(text);
                        // i counts only the results appended so far, and a newline follows each
                        // one until that count reaches the last index of m_Info.
                        if (i++ < m_Info.Length - 1)
                        {
                            sb.Append(Environment.NewLine);
                        }
                    }
                }
            }

            Text = sb.ToString();
        }

        [XmlElement("Bounds")]
        public XmlBoundsType XmlBounds
        {
            get { return (XmlBoundsType)m_Bounds; }
            set { m_Bounds = (RectangleF)value; }
        }

        public class XmlBoundsType
        {
            [XmlAttribute]
            public float Left;

            [XmlAttribute]
            public float Top;

            [XmlAttribute]
            public float Width;

            [XmlAttribute]
            public float Height;

            public static implicit operator RectangleF(XmlBoundsType src)
            {
                return new RectangleF()
                {
                    X = src.Left,
                    Y = src.Top,
                    Width = src.Width,
                    Height = src.Height
                };
            }

            public static implicit operator XmlBoundsType(RectangleF src)
            {
                return new XmlBoundsType()
                {
                    Left = src.X,
                    Top = src.Y,
                    Width = src.Width,
                    Height = src.Height
                };
            }
        }

        /// <summary>
        /// Refers to a schema function by name; InfoSchemaSpec.Evaluate returns null for names it
        /// does not define.
        /// </summary>
        public class Function
        {
            string m_Name;

            [XmlAttribute]
            public string Name
            {
                get { return m_Name; }
                set { m_Name = value; }
            }
        }
        #endregion

        #region ICloneable members
        /// <summary>
        /// The copy shares Info, Bounds and the schema but starts with empty Text, so it draws
        /// nothing until its text is set.
        /// </summary>
        public object Clone() 
        {
            InfoBox box = (InfoBox)MemberwiseClone();
            box.m_Text = "";
            return box;
        }
        #endregion
    }
}
