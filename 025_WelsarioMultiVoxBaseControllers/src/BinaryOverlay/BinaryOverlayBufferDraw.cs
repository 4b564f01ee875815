using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.BinaryOverlay
{
    /// <summary>
    /// Pixel operations for binary overlays: the overlay data holds one overlay per bit of each
    /// pixel (bit n = overlay with MaskBit n).
    /// </summary>
    static class BinaryOverlayBufferDraw
    {
        /// <summary>
        /// Sets to 255 every mask pixel whose overlay word has a bit of a visible overlay; other
        /// pixels are left as they are. Both buffers have the same size; the mask is 8-bit.
        /// </summary>
        public static void OverlayOROperation(IImageBuffer overlayData, ImageBuffer mask, bool[] visible)
        {
            int bits = 0;
            for (int i = 0; i < visible.Length && i < 32; i++)
                if (visible[i])
                    bits |= 1 << i;
            if (bits == 0)
                return;

            int width = System.Math.Min(overlayData.Width, mask.Width);
            int height = System.Math.Min(overlayData.Height, mask.Height);
            int sourceBytes = overlayData.Format.BytesPerPixel;

            using (overlayData.GetPointerScope())
            {
                IntPtr source = overlayData.Pointer;
                IntPtr target = mask.Pointer;
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        int offset = y * overlayData.Pitch + x * sourceBytes;
                        int word = sourceBytes >= 2 ? (ushort)Marshal.ReadInt16(source, offset) : Marshal.ReadByte(source, offset);
                        if ((word & bits) != 0)
                            Marshal.WriteByte(target, y * mask.Pitch + x * mask.Format.BytesPerPixel, 255);
                    }
                }
            }
        }

        /// <summary>
        /// Paints the colour into the target wherever the 8-bit mask is at least half set (the mask
        /// may be smoothed by interpolation). Target pixels of 4, 3 or 1 bytes are written as BGRA,
        /// BGR or grey.
        /// </summary>
        public static void DrawOR(ImageBuffer mask, ImageBuffer target, Color color)
        {
            int width = System.Math.Min(mask.Width, target.Width);
            int height = System.Math.Min(mask.Height, target.Height);
            int targetBytes = target.Format.BytesPerPixel;
            byte grey = (byte)((color.R + color.G + color.B) / 3);

            IntPtr source = mask.Pointer;
            IntPtr destination = target.Pointer;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    if (Marshal.ReadByte(source, y * mask.Pitch + x * mask.Format.BytesPerPixel) < 128)
                        continue;
                    int offset = y * target.Pitch + x * targetBytes;
                    if (targetBytes >= 3)
                    {
                        Marshal.WriteByte(destination, offset, color.B);
                        Marshal.WriteByte(destination, offset + 1, color.G);
                        Marshal.WriteByte(destination, offset + 2, color.R);
                        if (targetBytes == 4)
                            Marshal.WriteByte(destination, offset + 3, color.A);
                    }
                    else
                        Marshal.WriteByte(destination, offset, grey);
                }
            }
        }
    }
}
