using System;
using System.Drawing;

namespace Welsario.Imaging
{
    /// <summary>
    /// Integer look-up table of 0x00RRGGBB entries; a pixel value v reads entry v + Offset.
    /// </summary>
    public class Lut : IDisposable
    {
        internal uint[] m_Data;
        private int m_Offset;

        public Lut(int count)
        {
            m_Data = new uint[count];
        }

        public int Count
        {
            get { return m_Data.Length; }
        }

        public int Offset
        {
            get { return m_Offset; }
            set { m_Offset = value; }
        }

        public uint this[int index]
        {
            get { return m_Data[index]; }
            set { m_Data[index] = value; }
        }

        /// <summary>
        /// Releases the table; the Lut is not used afterwards.
        /// </summary>
        public void Dispose()
        {
            m_Data = null;
        }

        public uint[] ToArray()
        {
            return (uint[])m_Data.Clone();
        }

        /// <summary>
        /// Paints the entries of the values from start up to, not including, end (shifted by
        /// offset, clipped to the table) with color.
        /// </summary>
        public void FillByColor(int start, int end, int offset, Color color)
        {
            uint c = (uint)(color.R << 16 | color.G << 8 | color.B);
            int from = Math.Max(0, start + offset);
            int to = Math.Min(m_Data.Length, end + offset);
            for (int i = from; i < to; i++)
                m_Data[i] = c;
        }

        /// <summary>
        /// Maps every pixel of src (Y, Y2 or sY2) through the table into dst: Y for a 1-byte
        /// destination (blue byte of the entry), BGR or BGRA for a colour one. Values outside the
        /// table take its first or last entry. An 8-bit colour src (BGR, BGRA) is copied as it is
        /// into a colour dst, as the image window shows colour frames.
        /// </summary>
        public unsafe void Convert(ImageBuffer src, ImageBuffer dst)
        {
            if (src.Size != dst.Size)
                throw new ArgumentException("Size must be equal");
            bool colour = src.Format.Components >= 3 && src.Format.BytesPerComponent == 1 && dst.Format.BytesPerPixel >= 3;
            if (!colour && (src.Format.Components != 1 || src.Format.BytesPerComponent > 2))
                throw new ArgumentException("Source must be a one-component 8- or 16-bit image");
            int sbpp = src.Format.BytesPerPixel;
            int dbpp = dst.Format.BytesPerPixel;
            for (int y = 0; y < src.Height; y++)
            {
                byte* s = (byte*)src.Pointer.ToPointer() + (long)y * src.Pitch;
                byte* d = (byte*)dst.Pointer.ToPointer() + (long)y * dst.Pitch;
                for (int x = 0; x < src.Width; x++, d += dbpp)
                {
                    if (colour)
                    {
                        d[0] = s[x * sbpp];
                        d[1] = s[x * sbpp + 1];
                        d[2] = s[x * sbpp + 2];
                        if (dbpp == 4)
                            d[3] = 255;
                        continue;
                    }
                    int v = src.Format.BytesPerComponent == 1 ? s[x] : src.Format.Signed ? ((short*)s)[x] : (int)((ushort*)s)[x];
                    uint e = m_Data[Math.Max(0, Math.Min(m_Data.Length - 1, v + m_Offset))];
                    d[0] = (byte)e;
                    if (dbpp >= 3)
                    {
                        d[1] = (byte)(e >> 8);
                        d[2] = (byte)(e >> 16);
                    }
                    if (dbpp == 4)
                        d[3] = 255;
                }
            }
        }
    }
}
