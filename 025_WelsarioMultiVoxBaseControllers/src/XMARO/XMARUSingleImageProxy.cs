/*
 * Serves one image's pixels from a temporary file. A fixed-size header structure is read to find
 * where the pixel data starts. The file stays open so Restore can copy the raw bytes after that
 * point into a buffer whenever asked. Dispose closes the stream and deletes the file, logging a
 * critical entry if the delete fails. The disposed flag makes repeated Dispose calls do nothing.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Welsario.EntLib.Logging;
using Welsario.Imaging;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers.XMARO
{
	public class XMARUSingleImageProxy : IImageBufferStore, IDisposable
	{
		private bool disposed;
		private readonly Stream fileStream;
		private readonly tagVisioFileHeader header;
		private readonly string fileName;
		/// <summary>
		/// Opens the file separately and reads exactly the size of the marshalled structure. The
		/// bytes are then converted through a handle to the array.
		/// </summary>
		public static tagVisioFileHeader GetVisioFileHeader(string fileName)
		{
			using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				var headerBuffer = new byte[Marshal.SizeOf(typeof(tagVisioFileHeader))];
				stream.Read(headerBuffer, 0, headerBuffer.Length);
				using (var handler = new GCArrayHandler(headerBuffer))
					return (tagVisioFileHeader)Marshal.PtrToStructure(handler.UnsafePointer, typeof(tagVisioFileHeader));
			}
		}

		public XMARUSingleImageProxy(string fileName)
		{
			this.fileName = fileName;
			// Both opens use FileShare.Read, so the header read can happen while this stream is
			// open.
			fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
			header = GetVisioFileHeader(fileName);
		}
		public void Restore(ImageBuffer buffer)
		{
			// The stream seeks back to the header end on every call, so Restore can be repeated.
			fileStream.Seek(header.headerSize, SeekOrigin.Begin);
			using (var memBuffer = new Framework.MemBufferStream(buffer.MemBuffer))
			{
				// The byte count is width × height × bytes per pixel. For example, 1024 × 1024 at
				// 2 bytes per pixel copies 2,097,152 bytes.
				Framework.IO.StreamHelper.CopyStreams(fileStream, memBuffer, buffer.Width * buffer.Height * buffer.Format.BytesPerPixel);
			}
		}

        public void Dispose()
        {
            if (!disposed)
            {
                // The stream is closed before the delete, so this object no longer holds the file
                // open.
                fileStream.Dispose();
                try
                {
                    File.Delete(fileName);
                }
                catch
                {
                    Log.WriteCritical("Can't delete MARU temp file");
                }
                disposed = true;
            }
        }
	}
}
