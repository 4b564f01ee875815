/*
 * Sizes and renders frame thumbnails as GDI+ bitmaps, delegating the size and the scaled pixel
 * buffer to Thumbnail.
 */
namespace Welsario.MultiVox.Base
{
    using System;
    using System.Drawing;

    using Welsario.Imaging;
    using System.Drawing.Imaging;
    using Welsario.Imaging.Store;

    public static class ThumbnailMaker
    {
        public static System.Drawing.Size SmallImageSize(Welsario.Imaging.Image image, int dest_size)
        {
            return Thumbnail.SmallImageSize(image, dest_size);
        }
        public static System.Drawing.Bitmap MakeSmallImage(Welsario.Imaging.Image image, int dest_size)
        {
            using (ImageBuffer buffer = Thumbnail.MakeSmallImageBuffer(image, dest_size))
            {

                Bitmap bitmap = new Bitmap(buffer.Width, buffer.Height);
                // The locked pixels are wrapped in an ImageBuffer using the bitmap's own stride
                // and BGRA layout, so the LUT conversion writes straight into the bitmap memory.
                BitmapData data = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, buffer.Width, buffer.Height), ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                    
                using (ImageBuffer bitmapBuffer = new ImageBuffer(bitmap.Width, bitmap.Height, data.Stride, Welsario.Imaging.PixelFormat.BGRA, data.Scan0))
                {
                    image.Lut.ToLut(0xff).Convert(buffer, bitmapBuffer);
                }
                // The bits must be unlocked before Graphics can draw on the bitmap.
                bitmap.UnlockBits(data);

                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    Thumbnail.FillThumbnailFrame(graphics, image, dest_size);
                    // Draws a light-blue border inset by one pixel on top of the frame that
                    // Thumbnail fills in.
                    graphics.DrawRectangle(System.Drawing.Pens.LightBlue, 1, 1, bitmap.Width - 2, bitmap.Height - 2);
                }

                // The source buffer is disposed when the using block ends; the returned bitmap
                // belongs to the caller.
                return bitmap;
            }
        }
    }
}
