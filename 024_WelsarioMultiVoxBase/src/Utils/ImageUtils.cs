/*
 * Two image helpers. FitImageToSize measures the image's bounding box after its transform and
 * zooms so that area fits a reference size. GetBytes copies a pitched pixel buffer into a tightly
 * packed byte array.
 */
using System.Linq;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using System.Drawing;

namespace Welsario.MultiVox.Base.Utils
{
    public static class ImageUtils
    {
        public static void FitImageToSize(Welsario.Imaging.Image image, SizeF referenceSize)
        {
            // Corners of the image in metric units, before its transform.
            var points = new[]
            {
                new PointF(0f, 0f),
                new PointF(image.MetricSize.Width, 0f),
                new PointF(0f, image.MetricSize.Height),
                new PointF(image.MetricSize.Width, image.MetricSize.Height)
            };

            // Maps the corners through the current transform, so rotation or flips are reflected
            // in the box below.
            image.Transform.TransformPoints(points);

            var minX = points.Select(w => w.X).Min();
            var minY = points.Select(w => w.Y).Min();

            var maxX = points.Select(w => w.X).Max();
            var maxY = points.Select(w => w.Y).Max();

            // Width and height of the transformed bounding box, held as axis vectors.
            var bottomCenter = new Vector(maxX - minX, 0f);
            var center = new Vector(0f, maxY - minY);

            // Cloned so that inverting leaves the image's own transform unchanged.
            var matrix = image.Transform.Clone();
            matrix.Invert();

            // Brings the box extents back through the inverse transform before they are passed to
            // ZoomMetricArea.
            bottomCenter.Transform(matrix);
            center.Transform(matrix);

            image.ZoomMetricArea(image.MetricCenter, bottomCenter, center, referenceSize);
        }

        public static unsafe byte[] GetBytes(ImageBuffer imageBuffer)
        {
            var bpp = imageBuffer.Format.BytesPerPixel;

            // Packed size with no row padding: Width × Height × bytes per pixel.
            var pixels = new byte[imageBuffer.Width * imageBuffer.Height * imageBuffer.Format.BytesPerPixel];

            var latPos = (byte*)imageBuffer.Pointer;
            for (int i = 0; i < imageBuffer.Height; i++)
            {
                // Source rows start Pitch bytes apart, and Pitch can exceed Width × bpp. With
                // Width 3, bpp 4 and Pitch 16, each row copies 12 bytes and skips 4.
                var row = &latPos[i * imageBuffer.Pitch];

                for (int k = 0; k < imageBuffer.Width * bpp; k++)
                {
                    pixels[i * (imageBuffer.Width) * bpp + k] = row[k];
                }
            }

            return pixels;
        }
    }
}
