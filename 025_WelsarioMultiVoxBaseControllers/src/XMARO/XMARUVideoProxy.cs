/*
 * One proxy per video frame, all sharing one XMARUVideoFile. A static weak reference counter
 * counts the live proxies for each file. The proxy whose Dispose brings the count to zero disposes
 * the file, which deletes it.
 */
using System;
using Welsario.Imaging;
using Welsario.Framework;

namespace Welsario.MultiVox.BaseControllers.XMARO
{
	public class XMARUVideoProxy : IImageBufferStore, IDisposable
	{
		private bool disposed;
		private readonly XMARUVideoFile videoFile;
		private readonly int frameIndex;
		private static WeakRefCounter refCounter = new WeakRefCounter();
		public XMARUVideoProxy(XMARUVideoFile videoFile, int frameIndex)
		{
			this.frameIndex = frameIndex;
			this.videoFile = videoFile;
			refCounter.Increment(videoFile);
		}
		public void Dispose()
		{
			if (!disposed)
			{
				if (refCounter.Decrement(videoFile) == 0)
					videoFile.Dispose();
				disposed = true;
			}
		}

		public void Restore(ImageBuffer buffer)
		{
			// The lock is needed because all frames seek and read on the file's single stream.
			lock (videoFile)
				videoFile.Restore(buffer, frameIndex);
		}
	}
}
