/*
 * Extension helpers over pixel formats and buffers: colour detection, a checked copy, and byte
 * sizes per component and per pixel. The conversion and intensity paths use these to choose what
 * to do.
 */
using System;

namespace Welsario.Imaging.Native
{
    public static class NativeExtensions
    {
        /// <summary>
        /// Only BGR and BGRA count as colour; every grey or float format returns false.
        /// </summary>
        public static bool IsColor(this NativePixelFormat format)
        {
            switch (format) {
                case NativePixelFormat.BGR:
                case NativePixelFormat.BGRA:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Size is checked before format, so buffers that differ in both report the size error. The
        /// native copy runs only after both checks pass.
        /// </summary>
        public static void CopyTo(this NativeImageBuffer buffer, NativeImageBuffer target)
        {
            if (buffer.Size != target.Size) {
                throw new ArgumentException("Size must be equal");
            }
            if (buffer.Format != target.Format) {
                throw new ArgumentException("Format must be equal");
            }
            UnsafeNativeMethods.ImageBuffer_Copy(buffer, target);
        }
        /// <summary>
        /// Returns cout of bytes per component of pixel of given buffer
        /// </summary>
        public static int BytesPerComponent(this NativePixelFormat format)
        {
            // Throws ArgumentException for values outside the six listed cases, whereas
            // BytesPerPixel throws InvalidOperationException. A caller that catches one type will
            // not catch the other.
            switch (format) {
                case NativePixelFormat.Y:
                case NativePixelFormat.BGR:
                case NativePixelFormat.BGRA:
                    return 1;
                case NativePixelFormat.sY2:
                case NativePixelFormat.Y2:
                    return 2;
                case NativePixelFormat.YF:
                    return 4;
                default:
                    throw new ArgumentException("Format not supported");
            }
        }
        /// <summary>
        /// Returns cout of bytes per pixel of given buffer
        /// </summary>
        public static int BytesPerPixel(this NativePixelFormat format)
        {
            // Equals bytes per component times channel count: BGR is 3×1, BGRA 4×1, YF 1×4, sY2
            // and Y2 1×2, and Y 1×1.
            switch (format) {
                case NativePixelFormat.BGRA:
                case NativePixelFormat.YF:
                    return 4;
                case NativePixelFormat.BGR:
                    return 3;
                case NativePixelFormat.sY2:
                case NativePixelFormat.Y2:
                    return 2;
                case NativePixelFormat.Y:
                    return 1;
                default:
                    throw new InvalidOperationException("Format not supported: " + format);
            }
        }
    }
}
