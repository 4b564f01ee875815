using System;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.MultiVox.Base.Properties;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.Base.FrameControlArrange
{
    /// <summary>
    /// Shows a BitmapCreator thumbnail as it is, the counterpart of IndexedImageDraw when no
    /// grayscale palette is used.
    /// </summary>
    class ImageDraw : IDisposable
    {
        readonly Control control;
        readonly Image image;
        readonly BitmapCreator bitmapCreator;

        public ImageDraw(Control control, Image image, BitmapCreator bitmapCreator)
        {
            this.control = control;
            this.image = image;
            this.bitmapCreator = bitmapCreator;
            this.control.Paint += control_Paint;
            bitmapCreator.BitmapChanged += bitmapCreator_BitmapChanged;
        }

        void bitmapCreator_BitmapChanged(object sender, EventArgs e)
        {
            control.Invalidate(true);
        }

        /// <summary>
        /// With no bitmap, "loading" text is drawn while the image data is not alive, as in
        /// IndexedImageDraw.
        /// </summary>
        void control_Paint(object sender, PaintEventArgs pe)
        {
            var bitmap = bitmapCreator.Bitmap;
            if (bitmap == null)
            {
                if (DirectImageBufferProxy.IsAlive(image.Data) != true)
                {
                    var size = pe.Graphics.MeasureString(Resources.String_Loading, SystemFonts.DefaultFont);
                    pe.Graphics.DrawString(Resources.String_Loading, SystemFonts.DefaultFont, Brushes.Yellow, new PointF((control.Width - size.Width) / 2f, (control.Height - size.Height) / 2f));
                }
                return;
            }
            pe.Graphics.DrawImageUnscaled(bitmap, 0, 0);
        }

        public void Dispose()
        {
            control.Paint -= control_Paint;
            bitmapCreator.BitmapChanged -= bitmapCreator_BitmapChanged;
        }
    }
}
