/*
 * Renders a thumbnail for an image record by loading its frames through ImageLoader and scaling
 * the middle frame to a bitmap. It then copies that bitmap's pixels into a new BGR ImageBuffer,
 * which the caller owns and must dispose.
 */
using System;
using System.Linq;
using Welsario.MultiVox.Base.DbHost;
using Welsario.Framework;
using Image = Welsario.MultiVox.Base.DbHost.Image;

namespace Welsario.MultiVox.Base.ImageSeriesListHost.Processing
{
    class ThumbnailProvider: IImageThumbnailProvider
    {
        readonly Welsario.Imaging.ImageSeriesList imageSeriesList;
        readonly ImageLoader imageLoader;

        public string HostID => "MVOXOPENED";

        public ThumbnailProvider(Welsario.Imaging.ImageSeriesList imageSeriesList, ImageLoader imageLoader)
        {
            this.imageSeriesList = imageSeriesList;
            this.imageLoader = imageLoader;
        }

        public Welsario.Imaging.ImageBuffer CreateBufferWithThumbnail(Image image, System.Drawing.Size preferredSize)
        {
            if (image.HostID != HostID) throw new ArgumentException("This host id not supported:" + image.HostID);

            // ToArray materialises the lazy loader so the middle frame can be indexed: 5 frames
            // pick index 2, 4 frames pick index 2 and one frame picks index 0, while no frames
            // make the indexing throw.
            var imFrames = imageLoader.LoadImage(image, new EmptyIProgress()).ToArray();

            // The transform is reset on the clone rather than on the frame the loader returned.
            using (var loadedImage = (Welsario.Imaging.Image)imFrames[imFrames.Length / 2].Clone())
            {
                loadedImage.Transform = new Welsario.Imaging.Matrix2D();

                // The larger preferred side is passed as the size, so 128x96 gives 128.
                using (var thumbnailImage = Welsario.Imaging.Store.Thumbnail.MakeThumbnailBitmap(loadedImage,
                    System.Math.Max(preferredSize.Width, preferredSize.Height), 1, null))
                {
                    // Format24bppRgb stores each pixel's bytes in B, G, R order, which matches the
                    // BGR format of the buffers below.
                    var bits = thumbnailImage.LockBits(new System.Drawing.Rectangle(0, 0, thumbnailImage.Width, thumbnailImage.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    try
                    {
                        var bufThumb = new Welsario.Imaging.ImageBuffer(bits.Width, bits.Height, Welsario.Imaging.PixelFormat.BGR);

                        // bitsBuf only wraps the locked memory with its stride, so it is disposed
                        // before the finally block unlocks the bits; the copy in bufThumb is what
                        // survives the return.
                        using (var bitsBuf = new Welsario.Imaging.ImageBuffer(bits.Width, bits.Height, bits.Stride, Welsario.Imaging.PixelFormat.BGR, bits.Scan0))
                        {
                            Welsario.Imaging.ImageBuffer.Copy(bitsBuf, bufThumb);
                            return bufThumb;
                        }
                    }
                    finally
                    {
                        // This runs after bitsBuf is disposed and also if the copy throws, so the
                        // bitmap is not left locked.
                        thumbnailImage.UnlockBits(bits);
                    }
                }
            }
        }
    }
}
