/*
 * Draws a BitmapCreator's thumbnail into a control as a palette-indexed GDI section. On each
 * BitmapChanged the 32-bit bitmap goes through a grayscale LUT into a section sized to the
 * control, is flipped vertically, and the control is invalidated. Paint then blits the section.
 * While there is no bitmap and the image data is not alive, Paint writes a centered loading
 * message instead.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Base.Properties;
using Welsario.Math;
using MV3DMath = Welsario.Math.MV3DMath;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.Base.FrameControlArrange
{
    class IndexedImageDraw : IDisposable
    {
        readonly Lut grayscaleLut;
        readonly BitmapCreator bitmapCreator;
        GDISection indexedSection;
        readonly Control control;
        readonly Image image;

        public IndexedImageDraw(Control control, BitmapCreator bitmapCreator, Image image)
        {
            this.bitmapCreator = bitmapCreator;
            this.image = image;
            this.control = control;
            var lutF = new LutF((ILutContainer)null);
            lutF.InitLut(256, 0);
            // ToLut receives the palette index count minus one, for example 63 for 64 indices. The
            // same count sizes the section's palette below.
            grayscaleLut = lutF.ToLut((uint)(SerializableSettings<LocalSettings>.Instance.GrayscalePaletteIndexCount - 1));
            indexedSection = new GDISection(control.Width, control.Height, (byte)SerializableSettings<LocalSettings>.Instance.GrayscalePaletteIndexCount);
            // Called before subscribing, so the section holds the current bitmap, or zeros, from
            // the start.
            UpdateIndexed();
            this.control.Paint += control_Paint;
            bitmapCreator.BitmapChanged += bitmapCreator_BitmapChanged;
        }


        void bitmapCreator_BitmapChanged(object sender, EventArgs e)
        {
            UpdateIndexed();
            control.Invalidate(true);
        }

        void control_Paint(object sender, PaintEventArgs pe)
        {
            // With no bitmap but live image data, this handler paints nothing.
            if (bitmapCreator.Bitmap == null)
            {
                // The != true test shows the loading text for any result that is not true.
                if (DirectImageBufferProxy.IsAlive(image.Data) != true)
                {
                    var size = pe.Graphics.MeasureString(Resources.String_Loading, SystemFonts.DefaultFont);
                    pe.Graphics.DrawString(Resources.String_Loading, SystemFonts.DefaultFont, Brushes.Yellow, new PointF((control.Width - size.Width) / 2f, (control.Height - size.Height) / 2f));
                    return;
                }
            }
            else
            {
                // BitBlt needs a raw device context, and ReleaseHdc must follow before Graphics is
                // used again.
                var hdc = pe.Graphics.GetHdc();
                indexedSection.BitBlt(hdc, 0, 0);
                pe.Graphics.ReleaseHdc(hdc);
            }
        }

        void UpdateIndexed()
        {
            // Recreated when the control size differs, so a resize takes effect at the next bitmap
            // change, not at the resize itself.
            if (indexedSection.Buffer.Size != new Size(control.Width, control.Height))
            {
                indexedSection.Dispose();
                indexedSection = new GDISection(control.Width, control.Height, (byte)SerializableSettings<LocalSettings>.Instance.GrayscalePaletteIndexCount);
            }
            if (bitmapCreator.Bitmap != null)
            {
                var b = bitmapCreator.Bitmap;
                // Locked as 32bpp RGB so the wrapper can read it as BGRA through the same stride
                // and pointer. The bits stay locked until the conversion ends.
                var bitmapData = b.LockBits(new Rectangle(0, 0, b.Width, b.Height),
                    ImageLockMode.ReadOnly,
                    System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                // The wrapper is disposed before UnlockBits, so it does not outlive the locked
                // memory.
                using (var tmp = new ImageBuffer(bitmapData.Width, bitmapData.Height, bitmapData.Stride, Welsario.Imaging.PixelFormat.BGRA, bitmapData.Scan0))
                {
                    grayscaleLut.Convert(tmp, indexedSection.Buffer);
                }
                b.UnlockBits(bitmapData);
            }
            else
            {
                // With no bitmap the section is cleared to palette index 0.
                indexedSection.Buffer.Initialize(0);
            }
            // Applied after both branches, so every update flips the buffer once.
            MV3DMath.SwapFilter.VSwapFilter(indexedSection.Buffer);
        }


        #region IDisposable Members

        /// <summary>
        /// Unsubscribes first so that no Paint or BitmapChanged can reach the disposed section. The
        /// BitmapCreator itself is not disposed here.
        /// </summary>
        public void Dispose()
        {
            control.Paint -= control_Paint;
            bitmapCreator.BitmapChanged -= bitmapCreator_BitmapChanged;
            indexedSection.Dispose();
        }
        #endregion
    }
}
