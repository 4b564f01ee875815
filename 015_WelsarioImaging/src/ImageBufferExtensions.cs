namespace Welsario.Imaging
{
	public static class ImageBufferExtensions
	{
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
