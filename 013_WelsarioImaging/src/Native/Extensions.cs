/*
 * Converts between the managed imaging buffer and pixel-format types and their native counterparts
 * used by the UnsafeNativeMethods calls. ToNative builds the descriptor passed to native code. The
 * two format mappers translate pixel formats in each direction and throw on any value they do not
 * map.
 */
using System;

namespace Welsario.Imaging.Native
{
    public static class Extensions
    {
        /// <summary>
        /// DebuggerHidden keeps the debugger from stepping in, so a format exception is seen at the
        /// caller.
        /// </summary>
        [System.Diagnostics.DebuggerHidden]
        public static NativeImageBuffer ToNative(this ImageBuffer buffer)
        {
            // Fills the native descriptor from the buffer's Pointer, Width, Height and Pitch, then
            // maps the format; Y, Y2, YF, sY2, BGR and BGRA are accepted.
            NativeImageBuffer nb = new NativeImageBuffer();
            nb.Data = buffer.Pointer;
            nb.Width = buffer.Width;
            nb.Height = buffer.Height;
            nb.Pitch = buffer.Pitch;
            if (buffer.Format==PixelFormat.Y)
                nb.Format = NativePixelFormat.Y;
            else if (buffer.Format == PixelFormat.Y2)
                nb.Format = NativePixelFormat.Y2;
            else if (buffer.Format == PixelFormat.YF)
                nb.Format = NativePixelFormat.YF;
            else if (buffer.Format == PixelFormat.sY2)
                nb.Format = NativePixelFormat.sY2;
            else if (buffer.Format == PixelFormat.BGR)
                nb.Format = NativePixelFormat.BGR;
            else if (buffer.Format == PixelFormat.BGRA)
                nb.Format = NativePixelFormat.BGRA;
            else throw new ArgumentException("Format not supported:"+buffer.Format);
            return nb;
        }

        public static Imaging.PixelFormat ToImagingPixelFormat(this NativePixelFormat format)
        {
            // Native to managed: each of the six listed native formats maps to the managed format
            // of the same name, and any other value throws InvalidOperationException.
            switch (format)
            {
                case NativePixelFormat.BGRA:
                    return PixelFormat.BGRA;
                case NativePixelFormat.BGR:
                    return PixelFormat.BGR;
                case NativePixelFormat.Y2:
                    return PixelFormat.Y2;
                case NativePixelFormat.Y:
                    return PixelFormat.Y;
                  case NativePixelFormat.sY2:
                    return PixelFormat.sY2;
                case NativePixelFormat.YF:
                    return PixelFormat.YF;
                default:
                    throw new InvalidOperationException("Format not supported: "+format);
            }
        }

        public static NativePixelFormat ToNativePixelFormat(this Welsario.Imaging.PixelFormat format)
        {
            // Managed to native covers Y, Y2, BGR, BGRA and sY2; any other format, YF included,
            // throws ArgumentException.
            if (format == Imaging.PixelFormat.Y)
                return NativePixelFormat.Y;
            else if (format == Imaging.PixelFormat.Y2)
                return NativePixelFormat.Y2;
            else if (format == Imaging.PixelFormat.BGR)
                return NativePixelFormat.BGR;
            else if (format == Imaging.PixelFormat.BGRA)
                return NativePixelFormat.BGRA;
            else if (format == Imaging.PixelFormat.sY2)
                return NativePixelFormat.sY2;
            else throw new ArgumentException("Format not supported: " + format.ToString());
        }
    }
}
