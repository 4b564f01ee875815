/*
 * Prepares image series for native volume code and flips single images in place. SwapFilter
 * mirrors an image left-to-right or top-to-bottom directly in its memory. NativeBuffersCache takes
 * a buffer scope for each image and fills a natively allocated array of records holding each
 * slice's data pointer, width, height and pitch. GetImage hands that array to native callers, and
 * Dispose releases the scopes and frees the array. ImagesFromSeries builds such caches, and
 * TransformCubeToCube wraps a source and a destination series in caches for the duration of one
 * cache-based call.
 */
using Welsario.Imaging;
using System;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace Welsario.Math.MV3DMath
{
    public class SwapFilter
    {

        /// <summary>
        /// Mirrors each row in place by swapping pixel i with pixel width - 1 - i, byte by byte.
        /// With width 5 the pairs are 0-4 and 1-3, and pixel 2 stays. Row padding beyond width
        /// pixels is not touched.
        /// </summary>
        public static unsafe void HSwapFilter(IImageBuffer image)
        {
            byte* pData = (byte*) image.Pointer.ToPointer();
            int pitch = image.Pitch;
            int height = image.Height;
            int width = image.Width;
            int halfWidth = image.Width / 2;
            PixelFormat format = image.Format;
            int bytesPerPixel = format.BytesPerPixel;
            if (0 < height)
            {
                int rowCount;
                byte* right;
                byte* left;
                byte* row = pData;
                for (rowCount = height; rowCount != 0; rowCount--)
                {
                    // A width of 0 or 1 gives halfWidth 0, so the row is left as it is.
                    if (0 < halfWidth)
                    {
                        left = row;
                        right = row + ((width - 1) * bytesPerPixel);
                        int pairCount = halfWidth;
                        do
                        {
                            if (0 < bytesPerPixel)
                            {
                                byte* rightByte = right;
                                // Offset from the right pixel to the left one, so rightByte +
                                // leftOffset walks the left pixel's bytes in step with the right
                                // pixel's.
                                long leftOffset = left - right;
                                int byteCount = bytesPerPixel;
                                do
                                {
                                    byte temp = *(rightByte + leftOffset);
                                    *(rightByte + leftOffset) = *rightByte;
                                    *rightByte = temp;
                                    rightByte++;
                                    byteCount--;
                                }
                                while (byteCount != 0);
                            }
                            left += bytesPerPixel;
                            right -= bytesPerPixel;
                            pairCount--;
                        }
                        while (pairCount != 0);
                    }
                    row += pitch;
                }
            }
        }

        /// <summary>
        /// Flips the image upside down by swapping row y with row height - 1 - y through a
        /// temporary buffer of width * bytesPerPixel bytes. With height 5, rows 0-4 and 1-3 swap
        /// and row 2 stays. Only the pixel bytes of each row move, not the padding up to pitch.
        /// </summary>
        public static unsafe void VSwapFilter(IImageBuffer image)
        {
            byte* top;
            byte* bottom;
            int rowCount;
            byte* pData = (byte*) image.Pointer.ToPointer();
            int pitch = image.Pitch;
            PixelFormat format = image.Format;
            int rowBytes = image.Width * format.BytesPerPixel;
            int height = image.Height;
            int halfHeight = image.Height / 2;
            byte* buffer = (byte*) Module1.@new((uint) rowBytes);
            if (0 < halfHeight)
            {
                top = pData;
                bottom = pData + ((height - 1) * pitch);
                rowCount = halfHeight;
                do
                {
                    // Three copies make the swap: top into the buffer, bottom over top, then the
                    // buffer over bottom.
                    Module1.ippsCopy_8u(top, buffer, rowBytes);
                    Module1.ippsCopy_8u(bottom, top, rowBytes);
                    Module1.ippsCopy_8u(buffer, bottom, rowBytes);
                    top += pitch;
                    bottom -= pitch;
                    rowCount--;
                }
                while (rowCount != 0);
            }
            Module1.delete((void*) buffer);
        }
    }

    /// <summary>
    /// Owns a native array of image records, one per input image, plus one buffer scope per image.
    /// The pointer returned by GetImage is usable only until Dispose.
    /// </summary>
    public class NativeBuffersCache : IDisposable
    {
        /// <summary>
        /// The series exactly as passed in; when an order array was used, the records in m_image
        /// can be in a different order from this array.
        /// </summary>
        public IImageBuffer[] images;
        private unsafe image* m_image;
        private DirectBufferScope[] scopes;

        private bool disposed = false;

        /// <summary>
        /// Allocates one record per image and fills record i from images[i]: data pointer, Width
        /// into nx, Height into ny and Pitch into width. Each image's scope is taken before its
        /// pointer is read.
        /// </summary>
        public unsafe NativeBuffersCache(IImageBuffer[] images)
        {
            int index;
            uint size;
            int length = images.Length;
            this.scopes = new DirectBufferScope[length];
            uint count = (uint) length;
            if (0x0FFFFFFF < count)
            {
                size = uint.MaxValue;
            }
            else
            {
                // Each record holds the pointer, then pitch, width and height. Counts above
                // 0x0FFFFFFF are not multiplied, so uint.MaxValue is requested instead.
                size = count * (uint) sizeof(image);
            }
            this.m_image = (image*) Module1.AllocateNative(size);
            for (index = 0; index < images.Length; index++)
            {
                this.scopes[index] = DirectImageBufferProxy.GetBufferScope(images[index]);
                image* record = this.m_image + index;
                record->data = images[index].Pointer.ToPointer();
                record->nx = images[index].Width;
                record->ny = images[index].Height;
                record->width = images[index].Pitch;
            }
            this.images = images;
        }


        /// <summary>
        /// Like the public constructor, but record i describes images[order[index]], so order needs
        /// at least images.Length entries, each a valid index. E.g. order {2, 0, 1} puts the third
        /// image's record first. Scopes are still taken in the original order of images.
        /// </summary>
        internal unsafe NativeBuffersCache(IImageBuffer[] images, int[] order)
        {
            int index;
            uint size;
            int length = images.Length;
            this.scopes = new DirectBufferScope[length];
            uint count = (uint) length;
            if (0x0FFFFFFF < count)
            {
                size = uint.MaxValue;
            }
            else
            {
                size = count * (uint) sizeof(image);
            }
            this.m_image = (image*) Module1.AllocateNative(size);
            for (index = 0; index < images.Length; index++)
            {
                this.scopes[index] = DirectImageBufferProxy.GetBufferScope(images[index]);
                image* record = this.m_image + index;
                record->data = images[order[index]].Pointer.ToPointer();
                record->nx = images[order[index]].Width;
                record->ny = images[order[index]].Height;
                record->width = images[order[index]].Pitch;
            }
            this.images = images;
        }

        /// <summary>
        /// Disposes every non-null scope, then frees the record array, and sets disposed so that a
        /// second call does nothing.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            if (!this.disposed)
            {
                int index = 0;
                if (0 < this.scopes.Length)
                {
                    do
                    {
                        IDisposable disposable = this.scopes[index];
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                        index++;
                    }
                    while (index < this.scopes.Length);
                }
                Module1.FreeNative((void*) this.m_image);
                this.disposed = true;
            }
        }

        /// <summary>
        /// Reached through Dispose(false); it takes the same steps as ReleaseResources.
        /// </summary>
        private unsafe void ReleaseResourcesFromFinalizer()
        {
            if (!this.disposed)
            {
                int index = 0;
                if (0 < this.scopes.Length)
                {
                    do
                    {
                        IDisposable disposable = this.scopes[index];
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                        index++;
                    }
                    while (index < this.scopes.Length);
                }
                Module1.FreeNative((void*) this.m_image);
                this.disposed = true;
            }
        }

        /// <summary>
        /// Returns the start of the record array, where index i holds the record for slice i.
        /// </summary>
        public unsafe image* GetImage()
        {
            return this.m_image;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseResources();
            }
            else
            {
                this.ReleaseResourcesFromFinalizer();
            }
        }

        /// <summary>
        /// Releases now and suppresses finalization, since the native array and the scopes are
        /// already gone.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public partial class DirectVolumeProcessing
    {
        /// <summary>
        /// Returns a reordered cache; the caller owns it and must Dispose it.
        /// </summary>
        public static unsafe NativeBuffersCache ImagesFromSeries(IImageBuffer[] images, int[] order)
        {
            return new NativeBuffersCache(images, order);
        }

        public static NativeBuffersCache ImagesFromSeries(ImageBuffer[] images)
        {
            return new NativeBuffersCache(images);
        }

        public static NativeBuffersCache ImagesFromSeries(IImageBuffer[] images)
        {
            return new NativeBuffersCache(images);
        }

        /// <summary>
        /// Both caches are disposed when the call returns or throws, so the native record arrays
        /// live only for this one transform. zerro is passed through unchanged.
        /// </summary>
        public static void TransformCubeToCube(IImageBuffer[] sourceSeries, ImageBuffer[] destSeries, SlimDX.Matrix transform, InterpolationMode interpolation, int zerro)
        {
            using (NativeBuffersCache cache = new NativeBuffersCache(sourceSeries))
            using (NativeBuffersCache cache2 = new NativeBuffersCache(destSeries))
            {
                TransformCubeToCube(cache, cache2, transform, interpolation, zerro);
            }
        }
    }
}
