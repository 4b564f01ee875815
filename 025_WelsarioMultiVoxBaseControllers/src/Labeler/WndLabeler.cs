/*
 * Draws a text caption over an image window's overlays. The constructor subscribes to the window's
 * PaintWindowOverlays event. On each paint the text is measured with a font of FontSize and placed
 * by ResolvePoint according to Position. It is then drawn twice: a black copy shifted one pixel
 * right and down, then the Color copy on top, which gives it a shadow. Dispose removes the
 * handler; until then the window's event keeps a reference to this labeler and keeps drawing it.
 */
using System;
using Welsario.Imaging.Windows;
using System.Drawing;
using System.Windows.Forms;
using Welsario.MultiVox.BaseControllers.Labeler.Base;

namespace Welsario.MultiVox.BaseControllers.Labeler
{
    public class WndLabeler : IDisposable
    {
        private readonly LayoutWnd wnd;
        public LayoutWnd Window { get { return this.wnd; } }
        public string Text { get; set; }
        public Color Color { get; set; }
        public float FontSize { get; set; }
        public TextPosition Position { get; set; }

        public WndLabeler(ImageWnd wnd)
        {
            this.wnd = wnd;
            wnd.PaintWindowOverlays += wnd_Paint;

            // The defaults give system-size white text at the top-left corner. Changes to these
            // properties show on the window's next repaint.
            FontSize = SystemFonts.DefaultFont.Size;
            Color = Color.White;
            Text = "";
            Position = TextPosition.TopLeft;
        }

        private void wnd_Paint(object sender, PaintEventArgs e)
        {
            // A null Text skips all drawing. No font is created in that case.
            if (Text == null)
                return;

            // The font is built and disposed on every paint, so a new FontSize takes effect
            // without any other step.
            using (var font = new Font(SystemFonts.DefaultFont.FontFamily, FontSize))
            {
                // определяем размеры 
                SizeF sz = e.Graphics.MeasureString(Text, font);
                // определяем координаты
                PointF pt = this.ResolvePoint(sz, new RectangleF(0, 0, wnd.Width, wnd.Height));

                // черная тень
                e.Graphics.DrawString(Text, font, Brushes.Black, pt.X + 1, pt.Y + 1);

                // сам надпись
                using (var textBrush = new SolidBrush(Color))
                    e.Graphics.DrawString(Text, font, textBrush, pt.X, pt.Y);
            }
        }

        /// <summary>
        /// Starts from the corner of bounds and shifts by the free space, halved for center
        /// positions. Example: with bounds 200x100 and text 50x20, BottomRight gives (150,80) and
        /// Center gives (75,40). If the text is larger than the window, the shift is negative and
        /// the text overhangs the left or top edge.
        /// </summary>
        private PointF ResolvePoint(SizeF box, RectangleF bounds)
        {
            float x = bounds.X, y = bounds.Y;

            // Left positions fall through both x checks and keep x at bounds.X. Top positions
            // likewise keep y at bounds.Y.
            if (Position == TextPosition.TopCenter || Position == TextPosition.Center || Position == TextPosition.BottomCenter)
                x += (bounds.Width - box.Width) / 2;
            if (Position == TextPosition.TopRight || Position == TextPosition.CenterRight || Position == TextPosition.BottomRight)
                x += (bounds.Width - box.Width);

            if (Position == TextPosition.CenterLeft || Position == TextPosition.Center || Position == TextPosition.CenterRight)
                y += (bounds.Height - box.Height) / 2;
            if (Position == TextPosition.BottomLeft || Position == TextPosition.BottomCenter || Position == TextPosition.BottomRight)
                y += (bounds.Height - box.Height);

            return new PointF(x, y);
        }

        public void Dispose()
        {
            ((ImageWnd)this.wnd).PaintWindowOverlays -= wnd_Paint;
        }
    }
}
