using System;
using System.Drawing;
using System.Xml;
using Welsario.Imaging.Overlay;

namespace Welsario.Imaging
{
    public partial class Image
    {
        private static readonly XmlDocument s_Document = new XmlDocument();

        /// <summary>
        /// Shared document that frame and series info nodes are created in and imported into.
        /// </summary>
        public static XmlDocument Document
        {
            get { return s_Document; }
        }

        /// <summary>
        /// Copies a bitmap into a new BGRA frame.
        /// </summary>
        public static unsafe Image FromBitmap(Bitmap bitmap)
        {
            Image image = new Image(bitmap.Width, bitmap.Height, PixelFormat.BGRA);
            System.Drawing.Imaging.BitmapData bd = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height),
                System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < bitmap.Height; y++)
                    Buffer.MemoryCopy((byte*)bd.Scan0 + (long)y * bd.Stride, (byte*)image.Data.Pointer + (long)y * image.Pitch,
                        image.Pitch, bitmap.Width * 4);
            }
            finally
            {
                bitmap.UnlockBits(bd);
            }
            return image;
        }

        /// <summary>
        /// Window covering the frame's whole pixel range, taken through the modality LUT.
        /// </summary>
        public LutParams GetAutoLutParams()
        {
            var modalityLut = Lut.ModalityLut;
            int left = modalityLut[Min];
            int right = modalityLut[Max];
            if (left > right)
            {
                int t = left;
                left = right;
                right = t;
            }
            return LutParams.FromLeftRight(left, right);
        }

        /// <summary>
        /// Pixel value at a metric position (frame coordinates, not screen), through the modality
        /// LUT; null outside the frame.
        /// </summary>
        public float? GetValueWithModalityLut(PointF metricPosition)
        {
            int x = (int)Math.Floor(metricPosition.X / Scale.Width);
            int y = (int)Math.Floor(metricPosition.Y / Scale.Height);
            if (x < 0 || y < 0 || x >= Width || y >= Height)
                return null;
            int value = Data.GetValue(x, y, Format.Components == 1 ? ColorComponent.Y : ColorComponent.G);
            return Lut.ModalityLut[value];
        }

        /// <summary>
        /// Zooms so that the metric area spanned by the two vectors fits size on screen, with
        /// metricCenter at the middle of size.
        /// </summary>
        public void ZoomMetricArea(PointF metricCenter, Vector horizontal, Vector vertical, SizeF size)
        {
            Matrix2D transform = Transform;
            PointF h = transform.TransformVector(new PointF(horizontal.X, horizontal.Y));
            PointF v = transform.TransformVector(new PointF(vertical.X, vertical.Y));
            double width = Math.Sqrt(h.X * h.X + h.Y * h.Y);
            double height = Math.Sqrt(v.X * v.X + v.Y * v.Y);
            if (width <= 0 || height <= 0)
                return;
            float k = (float)Math.Min(size.Width / width, size.Height / height);
            transform.Scale(k, k, Order.Append);
            PointF c = transform.TransformPoint(metricCenter);
            transform.Translate(size.Width / 2 - c.X, size.Height / 2 - c.Y, Order.Append);
            Transform = transform;
        }
    }
}
