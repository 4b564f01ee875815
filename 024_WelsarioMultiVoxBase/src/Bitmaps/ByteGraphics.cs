/*
 * Wraps a caller's RGB byte buffer in a bitmap so it can be drawn on through Graphics. Dispose
 * releases the Graphics and then copies the bitmap's bytes back into that same buffer.
 */
using System;
using System.Drawing;

namespace Welsario.MultiVox.Base.Bitmaps
{
    public class ByteGraphics : IDisposable
    {
        public Graphics Graphics { get; private set; }

        private Bitmap bmp;

        private byte[] data;

        private int width, height;

        public ByteGraphics(byte[] data, int width, int height)
        {
            this.data = data;
            this.width = width;
            this.height = height;

            bmp = BitmapExtensions.ByteRGBToBitmap(data, width, height);

            Graphics = Graphics.FromImage(bmp);
        }

        public void Dispose()
        {
            Graphics.Dispose();

            var res = BitmapExtensions.BitmapToByteRGB(bmp);

            // The copy runs over the caller's buffer length, so the converted array must be at
            // least that long.
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = res[i];
            }

            bmp.Dispose();
        }
    }
}
