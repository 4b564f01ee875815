/*
 * Describes an image's width, height, pitch and pixel format as an unchangeable value that
 * compares by content.
 */
using System;
using System.Drawing;

namespace Welsario.Imaging
{
    public class ImageBaseInfo
    {
        private int     m_Width;
        private int     m_Height;
        private int     m_Pitch;
        private PixelFormat m_Format;

        /// <summary>
        /// Only width and height are range-checked. Pitch is stored as given, even if it is zero or
        /// negative.
        /// </summary>
        public ImageBaseInfo(int width, int height, int pitch, PixelFormat format)
        {
            if (width < 0)
                throw new ArgumentOutOfRangeException("width", "width < 0");
            if (height < 0)
                throw new ArgumentOutOfRangeException("height", "height < 0");

            m_Width  = width;
            m_Height = height;
            m_Pitch  = pitch;
            m_Format = format;
        }

        public ImageBaseInfo(int width, int height, PixelFormat format)
        {
            if (width < 0)
                throw new ArgumentOutOfRangeException("width", "width < 0");
            if (height < 0)
                throw new ArgumentOutOfRangeException("height", "height < 0");

            m_Width  = width;
            m_Height = height;
            // Pitch becomes the packed row size. If BytesPerPixel is 3, width 640 gives 1920.
            m_Pitch  = width * format.BytesPerPixel;
            m_Format = format;
        }

        public int Width
        {
            get { return m_Width; }
        }

        public int Height
        {
            get { return m_Height; }
        }

        public Size Size
        {
            get { return new Size(m_Width, m_Height); }
        }
        
        public int PixelCount
        {
            get { return m_Width * m_Height; }
        }

        public int DataLength
        {
            // Uses the packed pixel count, so with a padded pitch it is smaller than Pitch times
            // Height.
            get { return PixelCount * m_Format.BytesPerPixel; }
        }

        public int Pitch
        {
            get { return m_Pitch; }
        }

        public PixelFormat Format
        {
            get { return m_Format; }
        }

        public static bool operator == (ImageBaseInfo op1, ImageBaseInfo op2)
        {
            // Object.Equals returns true when both are null and false when only one is; otherwise
            // it defers to Equals.
            return Object.Equals(op1, op2);
        }
        
        public static bool operator != (ImageBaseInfo op1, ImageBaseInfo op2)
        {
            return (!Object.Equals(op1, op2));
        }

        public override bool Equals(object obj)
        {
            ImageBaseInfo other = null;
            // A null argument or an argument of another type gives null here and returns false.
            other = obj as ImageBaseInfo;

            if (other != null)
            {
                // Width and height are compared through Size.
                if ((Format == other.Format)    &&
                    (Size == other.Size) &&
                    (Pitch == other.Pitch))
                    return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Format is left out of the hash, which still keeps equal objects hashing alike.
                // Multiplying by 397 mixes the fields, and unchecked lets the product wrap.
                return ((m_Width * 397) ^ m_Height) * 397 ^ m_Pitch;
            }
        }
    }
}
