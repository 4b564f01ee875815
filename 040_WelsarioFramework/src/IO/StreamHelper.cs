using System;
using System.IO;

namespace Welsario.Framework.IO
{
	public static class StreamHelper
	{
		const int BufferSize = 81920;

		/// <summary>
		/// Copies the source from its current position to its end.
		/// </summary>
		public static void CopyStreams(Stream source, Stream destination)
		{
			var buffer = new byte[BufferSize];
			int read;
			while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
				destination.Write(buffer, 0, read);
		}

		/// <summary>
		/// Copies count bytes from the source's current position; throws EndOfStreamException
		/// when the source ends first.
		/// </summary>
		public static void CopyStreams(Stream source, Stream destination, long count)
		{
			var buffer = new byte[(int)Math.Min(BufferSize, Math.Max(count, 1))];
			while (count > 0)
			{
				int read = source.Read(buffer, 0, (int)Math.Min(buffer.Length, count));
				if (read <= 0)
					throw new EndOfStreamException();
				destination.Write(buffer, 0, read);
				count -= read;
			}
		}
	}
}
