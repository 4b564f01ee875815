/*
 * Describes one image for native calls: a data pointer, a pitch, the dimensions and the format.
 * The sequential layout makes the fields marshal in their declared order.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Welsario.Imaging.Native
{

    [StructLayout(LayoutKind.Sequential)]
    public struct NativeImageBuffer
    {
        public IntPtr Data;
        public Int32 Pitch;
        public Int32 Width;
        public Int32 Height;
        public NativePixelFormat Format;
        /// <summary>
        /// Built from Width and Height on each read; as a property it is not part of the marshalled
        /// layout.
        /// </summary>
        public Size Size
        {
            get { return new Size(Width, Height); }
        }
    }
}
