/*
 * Converts a Font to one line of text and back. Save joins name, size, style, unit, GDI character
 * set and vertical flag with ';', and Load splits on ';' and parses the same six fields in that
 * order to build a new Font.
 */
using System;
using System.Drawing;

namespace Welsario.Imaging.Overlay
{
    public class FontStore
    {
        public static string Save(Font font)
        {
            // name, size, style, unit, GdiCharSet, GdiVerticalFont
            return String.Format(
                "{0};{1};{2};{3};{4};{5}",
                font.Name, font.Size, font.Style, font.Unit,
                font.GdiCharSet, font.GdiVerticalFont);
        }

        /// <summary>
        /// Load needs at least six fields, and the font name must not contain ';' or every later
        /// field shifts. Size is written and parsed with the current culture, so the text must be
        /// read under the culture that wrote it.
        /// </summary>
        public static Font Load(string fontDesc)
        {
            string[] p = fontDesc.Split(';');
            string name = p[0];
            float size = Single.Parse(p[1]);
            FontStyle style = (FontStyle)Enum.Parse(typeof(FontStyle), p[2]);
            GraphicsUnit unit = (GraphicsUnit)Enum.Parse(typeof(GraphicsUnit), p[3]);
            byte GdiCharSet = Byte.Parse(p[4]);
            bool GdiVerticalFont = Boolean.Parse(p[5]);
            return new Font(name, size, style, unit, GdiCharSet, GdiVerticalFont);
        }
    }
}
