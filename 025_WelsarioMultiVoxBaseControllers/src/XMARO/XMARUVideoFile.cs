/*
 * Gives frame-by-frame access to a temporary video file. It reads the marshalled header for the
 * header size and keeps one read stream open. Restore seeks to a frame and copies it into a
 * buffer. All frames share that one stream, so callers serialise access, as XMARUVideoProxy does
 * by locking on this object. Dispose closes the stream and deletes the file once.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Welsario.EntLib.Logging;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers.XMARO
{
	public class XMARUVideoFile : IDisposable
	{
		private readonly Stream fileStream;
		private readonly _AVXRHDR header;
		private readonly string fileName;
		private bool disposed;
		public static _AVXRHDR GetVisioFileHeader(string fileName)
		{
			using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				var headerBuffer = new byte[Marshal.SizeOf(typeof(_AVXRHDR))];
				stream.Read(headerBuffer, 0, headerBuffer.Length);
				using (var handler = new GCArrayHandler(headerBuffer))
					return (_AVXRHDR)Marshal.PtrToStructure(handler.UnsafePointer, typeof(_AVXRHDR));
			}
		}

		public XMARUVideoFile(string fileName)
		{
			this.fileName = fileName;
			fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
			header = GetVisioFileHeader(fileName);
		}
		public void Dispose()
		{
			if (!disposed)
			{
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

		public void Restore(Imaging.ImageBuffer buffer, int frameIndex)
		{
			// Frame N starts at nHdrSize + N × frame bytes. For example, at 512 × 512 with 1 byte
			// per pixel, frame 3 starts at nHdrSize + 786,432. The cast makes the multiplication
			// 64-bit, so large offsets do not overflow int.
			fileStream.Seek(header.nHdrSize + (long)frameIndex * buffer.Width * buffer.Height * buffer.Format.BytesPerPixel, SeekOrigin.Begin);
			using (var memBuffer = new Framework.MemBufferStream(buffer.MemBuffer))
			{
				Framework.IO.StreamHelper.CopyStreams(fileStream, memBuffer, buffer.Width * buffer.Height * buffer.Format.BytesPerPixel);
			}
		}
	}
}
