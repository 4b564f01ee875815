/*
 * Cuts a rectangle out of an image into a new image with its own pixel buffer, carrying over the
 * source's modality LUT, LUT parameters and scale.
 */
using System;
using System.Drawing;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.Tests.Utils
{
	public static class ImageUtils
	{
		public static Welsario.Imaging.Image GetSubFrame(Welsario.Imaging.Image image, Rectangle rect)
		{
			using (var bufferLock = image.Data.GetBufferScope())
			{
				// The sub-image is copied into a fresh ImageBuffer while the lock is held, so the
				// returned image's pixels come from a copy made inside the scope.
				var sourceBuffer = bufferLock.Buffer.GetSubImage(rect);
				var bufferCopy = new ImageBuffer(sourceBuffer.Width, sourceBuffer.Height, sourceBuffer.Format);
				ImageBuffer.Copy(sourceBuffer, bufferCopy);
				return new Welsario.Imaging.Image(bufferCopy)
				{
					Lut = {ModalityLut = image.Lut.ModalityLut, Params = image.Lut.Params},
                    Scale = image.Scale
				};
			}
		}
	}
}
