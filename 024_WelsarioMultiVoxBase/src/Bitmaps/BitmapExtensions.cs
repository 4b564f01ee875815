/*
 * Copies pixels between a packed RGB byte array and a 24-bit bitmap one row at a time, through a
 * stride-sized buffer and Marshal.Copy. Red and blue bytes are swapped in both directions. Both
 * methods lock the whole bitmap and unlock it in finally, so a failed copy does not leave it
 * locked.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Welsario.MultiVox.Base.Bitmaps
{
    /// <summary>
    /// Converts between bitmaps and packed RGB byte arrays: three bytes (R, G, B) per pixel, rows
    /// top to bottom, no padding between rows.
    /// </summary>
    public static class BitmapExtensions
    {
        public static Bitmap ByteRGBToBitmap(byte[] data, int width, int height)
        {
            var bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            var bd = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            try
            {
                // The buffer is a full stride long because 24bpp rows are padded to a multiple of
                // four bytes; for example, a width of 5 gives 15 pixel bytes and a stride of 16.
                var row = new byte[bd.Stride];
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        int s = (y * width + x) * 3;
                        // A 24bpp bitmap keeps each pixel as B, G, R.
                        row[x * 3] = data[s + 2];
                        row[x * 3 + 1] = data[s + 1];
                        row[x * 3 + 2] = data[s];
                    }
                    // The padding bytes past width*3 are written as whatever the buffer holds,
                    // which is zero from allocation.
                    Marshal.Copy(row, 0, bd.Scan0 + y * bd.Stride, bd.Stride);
                }
            }
            finally
            {
                bmp.UnlockBits(bd);
            }
            return bmp;
        }

        public static byte[] BitmapToByteRGB(Bitmap bmp)
        {
            int width = bmp.Width, height = bmp.Height;
            // data holds exactly width*height*3 bytes, so the stride padding is dropped.
            var data = new byte[width * height * 3];
            // A bitmap stored in another pixel format is converted to 24-bit RGB by this lock.
            var bd = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            try
            {
                var row = new byte[bd.Stride];
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(bd.Scan0 + y * bd.Stride, row, 0, bd.Stride);
                    for (int x = 0; x < width; x++)
                    {
                        int d = (y * width + x) * 3;
                        data[d] = row[x * 3 + 2];
                        data[d + 1] = row[x * 3 + 1];
                        data[d + 2] = row[x * 3];
                    }
                }
            }
            finally
            {
                bmp.UnlockBits(bd);
            }
            return data;
        }
    }
}
