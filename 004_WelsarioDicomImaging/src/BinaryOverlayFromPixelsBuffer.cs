/*
 * Exposes chosen bit planes of DICOM pixel data as an image buffer that is built on demand and
 * held only weakly. Reading OverlayBuffer, Pointer or GetPointerScope decodes the pixel data,
 * copies the listed bits into a new buffer and keeps it through a WeakReference. If the buffer has
 * been collected, the next read rebuilds it. Dispose takes a still-live buffer out of the
 * DirectImageBufferProxy cache.
 */
using System;
using Welsario.Imaging;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Imaging
{
	public class BinaryOverlayFromPixelsBuffer : IImageBuffer, IDisposable
	{
		ImagePixelModule _pixelModule;
		DicomDataSet.PixelDataContainer _pixelDataContainer;
		int[] _bitsList;
		WeakReference _overlayBufferWeak;
		public ImageBuffer OverlayBuffer
		{
			get
			{
				if (_overlayBufferWeak == null)
					return CreateOverlayBuffer();
				// Target is read once into a local, so a buffer that is alive here cannot be
				// collected before it is returned.
				ImageBuffer buffer = (ImageBuffer)_overlayBufferWeak.Target;
				return buffer ?? CreateOverlayBuffer();
			}
		}
		ImageBuffer CreateOverlayBuffer()
		{
			ImageBuffer buffer = new ImageBuffer(_pixelModule.Columns, _pixelModule.Rows, Format);
			// The decoded source is temporary: it lives only long enough for the bit planes to be
			// copied out of it.
			var source = DicomImageReader.CreateImageBuffer(_pixelModule, (DicomDataSet)null, _pixelDataContainer, true);
			try
			{
				ImageConverters.CopyBitPlanes(source, buffer, _bitsList);
			}
			finally
			{
				// Uncompressed pixel data held in memory is wrapped, not copied, and stays with the
				// container.
				if (_pixelDataContainer.PixelDataPointer != null || !ReferenceEquals(source.MemBuffer, _pixelDataContainer.PixelData))
					source.Dispose();
			}
			// Only a weak link is kept, so each rebuild after collection decodes the pixel data
			// again.
			_overlayBufferWeak = new WeakReference(buffer);
			return buffer;
		}
		public BinaryOverlayFromPixelsBuffer(ImagePixelModule pixelModule, DicomDataSet.PixelDataContainer pixelDataContainer, int[] bitsList)
		{
			_pixelModule = pixelModule;
			_pixelDataContainer = pixelDataContainer;
			_bitsList = bitsList;
		}
		#region IImageBuffer Members

		public PixelFormat Format
		{
			get
			{
				// The number of listed bits picks the format: for example, 3 bits gives Y and 12
				// bits gives Y2.
				if (_bitsList.Length <= 8)
					return PixelFormat.Y;
				return PixelFormat.Y2;
			}
		}

		public IImageBuffer GetSubImage(System.Drawing.Rectangle rect)
		{
			throw new NotSupportedException();
		}

		public int GetValue(int x, int y, ColorComponent component)
		{
			throw new NotSupportedException();
		}

		public int Height
		{
			get { return _pixelModule.Rows; }
		}

		public IntPtr Info
		{
			get { throw new NotSupportedException(); }
		}

		public Welsario.Framework.MemBuffer MemBuffer
		{
			get { throw new NotSupportedException(); }
		}

		public int Pitch
		{
			get { return 0; }
		}

		public IntPtr Pointer
		{
			get { return OverlayBuffer.Pointer; }
		}

		public System.Drawing.Size Size
		{
			get { return new System.Drawing.Size(Width, Height); }
		}

		public int Width
		{
			get { return _pixelModule.Columns; }
		}

		#endregion

		#region ICloneable Members

		public object Clone()
		{
			throw new NotSupportedException();
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			if (_overlayBufferWeak != null)
			{
				// A buffer that has already been collected needs no cache removal, so only a live
				// target is removed.
				ImageBuffer buffer = _overlayBufferWeak.Target as ImageBuffer;
				if (buffer != null)
				{
					DirectImageBufferProxy.RemoveFromCache(buffer);
				}
			}
			_overlayBufferWeak = null;
		}

		#endregion

		#region IImageBuffer Members


		public IImageBufferPointerScope GetPointerScope()
		{
			return OverlayBuffer.GetPointerScope();
		}

		#endregion
	}
}
