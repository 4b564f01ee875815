namespace Welsario.Imaging
{
	public static class ImageBufferExtensions
	{
		/// <summary>
		/// Value of the pixel at (x, y) read as luminance (<see cref="ColorComponent.Y"/>).
		/// </summary>
		public static int GetValue(this IImageBuffer buffer, int x, int y)
		{
			return buffer.GetValue(x, y, ColorComponent.Y);
		}

		/// <summary>
		/// Fills every pixel byte of the buffer with v, as <see cref="ImageBuffer.Initialize"/> does;
		/// row padding is left untouched.
		/// </summary>
		public static unsafe void Initialize(this IImageBuffer buffer, byte v)
		{
			var imageBuffer = buffer as ImageBuffer;
			if (imageBuffer != null)
			{
				imageBuffer.Initialize(v);
				return;
			}
			using (buffer.GetPointerScope())
			{
				byte* pointer = (byte*)buffer.Pointer.ToPointer();
				int rowBytes = buffer.Width * buffer.Format.BytesPerPixel;
				for (int row = 0; row < buffer.Height; row++)
				{
					byte* rowPtr = pointer + (long)row * buffer.Pitch;
					for (int i = 0; i < rowBytes; i++)
						rowPtr[i] = v;
				}
			}
		}
	}
}
