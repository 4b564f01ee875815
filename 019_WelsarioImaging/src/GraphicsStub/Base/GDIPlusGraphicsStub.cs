/*
 * Keeps a window's back buffer in a 32-bit RGB GDI+ bitmap. Callers lock either the raw pixels,
 * wrapped as a BGRA ImageBuffer, or a Graphics on the bitmap, and release each one before Present
 * copies the bitmap to the screen. The current lock is held in a field until its Release call or
 * Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Welsario.Imaging.GraphicsStub.Base
{
    /// <summary>
    /// Graphics stub on a GDI+ bitmap
    /// </summary>
    public class GDIPlusGraphicsStub : IGraphicsStub
    {
        Bitmap bitmap;
        BitmapData bitmapData;
        Graphics graphics;

        public GDIPlusGraphicsStub(Control control, Size size)
        {
            UpdateBySize(size);
        }

        public void UpdateBySize(Size size)
        {
            // A bitmap needs at least one pixel; a collapsed window keeps a 1x1 buffer.
            Size newSize = new Size(System.Math.Max(1, size.Width), System.Math.Max(1, size.Height));
            // A resize to the same size keeps the existing bitmap and its contents.
            if (bitmap != null && bitmap.Size == newSize)
                return;
            if (bitmap != null)
                bitmap.Dispose();
            bitmap = new Bitmap(newSize.Width, newSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
        }

        public ImageBuffer LockBuffer(Rectangle rect)
        {
            // The returned buffer points into the locked bits and is valid only until
            // ReleaseBuffer. Format32bppRgb stores bytes as B, G, R and an unused byte, which is
            // why the buffer is declared BGRA.
            bitmapData = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            return new ImageBuffer(bitmap.Width, bitmap.Height, bitmapData.Stride, Welsario.Imaging.PixelFormat.BGRA, bitmapData.Scan0);
        }

        public void ReleaseBuffer()
        {
            // The null check makes a release without a lock, or a repeated release, do nothing.
            if (bitmapData != null)
            {
                bitmap.UnlockBits(bitmapData);
                bitmapData = null;
            }
        }

        public Graphics LockGraphics()
        {
            graphics = Graphics.FromImage(bitmap);
            return graphics;
        }

        public void ReleaseGraphics()
        {
            if (graphics != null)
            {
                graphics.Dispose();
                graphics = null;
            }
        }

        public void Present(Graphics target, Rectangle clip)
        {
            // Drawn unscaled at the origin; UpdateBySize keeps the bitmap the size of the window.
            target.DrawImageUnscaled(bitmap, 0, 0);
        }

        public void Dispose()
        {
            // Both locks are released before the bitmap is disposed, because UnlockBits needs the
            // bitmap.
            ReleaseGraphics();
            ReleaseBuffer();
            if (bitmap != null)
            {
                bitmap.Dispose();
                bitmap = null;
            }
        }
    }
}
