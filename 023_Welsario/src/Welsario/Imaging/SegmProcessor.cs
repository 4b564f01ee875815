/*
 * Erases one labelled object from a single-channel segmentation image, in place, by setting every
 * byte equal to the given code to zero.
 */
using System;
using System.Drawing;


namespace Welsario.Imaging
{
    public class SegmProcessor
    {
        public static unsafe void ClearSegmObject(IImageBuffer Image, byte code)
        {
            // A null image is silently ignored, and only the Y format is accepted, which the loop
            // reads as one byte per pixel.
            if (Image != null)
            {
                if (Image.Format != PixelFormat.Y)
                {
                    throw new Exception("PixelFormat for segm object must be in Y PixelFormat");
                }
                int width = Image.Width;
                int height = Image.Height;
                int pitch = Image.Pitch;
                IntPtr pointer2 = Image.Pointer;
                byte* row = (byte*) pointer2.ToPointer();
                for (int y = 0; y < height; y++)
                {
                    byte* pointer = row;
                    for (int x = 0; x < width; x++)
                    {
                        if (*pointer == code)
                        {
                            pointer[0] = (byte) 0;
                        }
                        pointer++;
                    }
                    // Rows advance by pitch rather than width, so any padding bytes after each row
                    // are never touched.
                    row += pitch;
                }
            }
        }
    }
}
