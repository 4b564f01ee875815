/*
 * P/Invoke declarations for a native double-precision matrix library. A matrix lives as an
 * unmanaged IntPtr handle. Matrix_Load_D creates the handle, Matrix_Load_Data_D refills it and
 * Matrix_GetData reads it back, multiply, add and invert work on handles, and Matrix_Close
 * releases it.
 */
using System;
using System.Runtime.InteropServices;

namespace Welsario.MultiVox.Base.LAMatrix
{
	static class UnsafeNativeMethods
	{
        /// <summary>
        /// Builds a rows-by-columns matrix from data, which is marshalled in as an array of 8-byte
        /// reals, and returns the handle.
        /// </summary>
        [DllImport("Welsario.Native.dll", EntryPoint = "Matrix_Load_D", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Matrix_Load_D(int rows, int columns,
            [In, MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.R8)] double[] data); 
        /// <summary>
        /// The array is marked In and Out, so the caller supplies it and the native side writes the
        /// matrix values into it.
        /// </summary>
        [DllImport("Welsario.Native.dll", EntryPoint = "Matrix_GetData", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Matrix_GetData(IntPtr handle, 
            [In, Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8)]
            double[] data); 
        [DllImport("Welsario.Native.dll", EntryPoint = "Matrix_Close", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Matrix_Close(IntPtr handle); 
        [DllImport("Welsario.Native.dll", EntryPoint = "Matrix_Multiply", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Matrix_Multiply(IntPtr a, IntPtr b, IntPtr c); 
        [DllImport("Welsario.Native.dll", EntryPoint = "Matrix_Add", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Matrix_Add(IntPtr a, IntPtr b, IntPtr c);
        [DllImport("Welsario.Native.dll", EntryPoint = "Matrix_Invert", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Matrix_Invert(IntPtr source, IntPtr dest);
        /// <summary>
        /// Writes new values into an already created handle, whereas Matrix_Load_D allocates a new
        /// one.
        /// </summary>
        [DllImport("Welsario.Native.dll", EntryPoint = "Matrix_Load_Data_D", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Matrix_Load_Data_D(IntPtr handle,
            [In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8)] double[] data); 
	}
}
