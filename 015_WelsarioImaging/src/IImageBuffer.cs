using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Welsario.Imaging
{
	/// <summary>
	/// Pixel buffer: size, layout, pointer to the first row and the native info block.
	/// </summary>
	public interface IImageBuffer : ICloneable
	{
		int Width { get; }
		int Height { get; }
		Size Size { get; }
		int Pitch { get; }
		PixelFormat Format { get; }
		IntPtr Pointer { get; }
		IntPtr Info { get; }
		int GetValue(int x, int y, ColorComponent component);
		IImageBufferPointerScope GetPointerScope();
	}

	/// <summary>
	/// Keeps the buffer's memory in place while its pointer is used.
	/// </summary>
	public interface IImageBufferPointerScope : IDisposable
	{
	}

	/// <summary>
	/// Native snapshot of a buffer's size and layout (six ints, 24 bytes on every platform).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct ImageBufferInfo
	{
		public int width;
		public int height;
		public int pitch;
		public int components;
		public int bytesPerComponent;
		public int bytesPerPixel;
	}
}
