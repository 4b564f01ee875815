using System;

namespace Welsario.Imaging
{
    /// <summary>
    /// Three byte tables, one per channel of the destination in memory order (0 = blue, 1 = green,
    /// 2 = red for BGR): maps palette indices to colours. Signed 16-bit indices read entry v + 32768.
    /// </summary>
    public class Lut3
    {
        private byte[][] m_Data = new byte[3][];

        public Lut3(int size)
        {
            for (int i = 0; i < 3; i++)
                m_Data[i] = new byte[size];
        }

        public byte[] this[int channel]
        {
            get { return m_Data[channel]; }
            set { m_Data[channel] = value; }
        }

        /// <summary>
        /// Maps every index of src (Y, Y2 or sY2) through the tables into dst (BGR or BGRA, alpha 255).
        /// Indices past the end of a table take its last entry.
        /// </summary>
        public unsafe void Convert(ImageBuffer src, ImageBuffer dst)
        {
            if (src.Size != dst.Size)
                throw new ArgumentException("Size must be equal");
            if (src.Format.Components != 1 || src.Format.BytesPerComponent > 2)
                throw new ArgumentException("Source must be a one-component 8- or 16-bit image");
            if (dst.Format.Components < 3 || dst.Format.BytesPerComponent != 1)
                throw new ArgumentException("Destination must be an 8-bit colour image");
            int dbpp = dst.Format.BytesPerPixel;
            for (int y = 0; y < src.Height; y++)
            {
                byte* s = (byte*)src.Pointer.ToPointer() + (long)y * src.Pitch;
                byte* d = (byte*)dst.Pointer.ToPointer() + (long)y * dst.Pitch;
                for (int x = 0; x < src.Width; x++, d += dbpp)
                {
                    int v = src.Format.BytesPerComponent == 1 ? s[x] : src.Format.Signed ? ((short*)s)[x] + 32768 : (int)((ushort*)s)[x];
                    for (int c = 0; c < 3; c++)
                        d[c] = m_Data[c][Math.Min(v, m_Data[c].Length - 1)];
                    if (dbpp == 4)
                        d[3] = 255;
                }
            }
        }
    }
}
