/*
 * Connects the JPEG encoders and decoder to the native library. JpegNative.Encode hands an image's
 * pixels, size, component count and coding settings to wc_jpeg_encode, turns a nonzero result into
 * a JpegCodecsInternalException carrying the library's message, and returns the coded bytes, which
 * Write copies to the stream. The lossless and lossy encoders choose bits, interpretation and
 * mode; the lossy one first puts BGR images into RGB order. The decoder reads the frame header,
 * derives the pixel format, checks or allocates the target buffer, decodes into it and puts RGB
 * into BGR order.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Welsario.Imaging;

namespace Welsario.Codecs.Imaging
{
	/// <summary>
	/// The native half of the JPEG codecs, over DCMTK's dcmjpeg (IJG 8, 12 and 16 bit).
	/// </summary>
	internal static class JpegNative
	{
		internal static unsafe byte[] Encode(ImageBuffer image, int bits, EP_Interpretation interpretation, EJ_Mode mode, int quality, int prediction, int ptrans)
		{
			IntPtr output;
			uint length;
			// Receives the library's error text, which new string reads up to its terminating
			// zero.
			sbyte* err = stackalloc sbyte[256];
			int res = CodecsNative.wc_jpeg_encode(image.Pointer.ToPointer(), image.Width, image.Height, image.Format.Components, bits,
				interpretation, mode, quality, prediction, ptrans, out output, out length, err, 256);
			if (res != 0)
				throw new JpegCodecsInternalException(new string(err));
			// TakeBuffer copies the native output into a managed array and frees the native block,
			// also when the copy throws.
			return CodecsNative.TakeBuffer(output, length);
		}

		internal static void Write(byte[] data, Stream stream)
		{
			stream.Write(data, 0, data.Length);
		}

		/// <summary>
		/// Turns RGB order into BGR or back, in place: the first and third components of each pixel
		/// swapped.
		/// </summary>
		internal static unsafe void SwapRedBlue(ImageBuffer image, int bytesPerComponent)
		{
			int components = image.Format.Components;
			byte* row = (byte*)image.Pointer.ToPointer();
			// Rows advance by Pitch rather than by width times pixel size, so padding at row ends
			// is left alone.
			for (int y = 0; y < image.Height; y++, row += image.Pitch) {
				for (int x = 0; x < image.Width; x++) {
					if (bytesPerComponent == 1) {
						byte* p = row + x * components;
						byte t = p[0]; p[0] = p[2]; p[2] = t;
					} else {
						// With two-byte components the offset is counted in ushorts, so
						// x*components steps over whole pixels.
						ushort* p = (ushort*)row + x * components;
						ushort t = p[0]; p[0] = p[2]; p[2] = t;
					}
				}
			}
		}
	}

	public partial class JpegLosslessEncoder
	{
		/// <summary>
		/// The selection value starts at 6 and the point transform at 0, DCMTK's defaults.
		/// </summary>
		public JpegLosslessEncoder()
		{
			_selection_value = 6;
			_point_transform = 0;
		}

		private void Encode8(ImageBuffer image, Stream stream)
		{
			// Lossless mode passes quality 0 and hands the selection value and point transform
			// over as the prediction and point transform arguments.
			JpegNative.Write(JpegNative.Encode(image, 8, PixelFormat2DcmtkER_Interpretation(image.Format), EJ_Mode.EJM_lossless, 0, _selection_value, _point_transform), stream);
		}

		private void Encode16(ImageBuffer image, Stream stream)
		{
			JpegNative.Write(JpegNative.Encode(image, 16, PixelFormat2DcmtkER_Interpretation(image.Format), EJ_Mode.EJM_lossless, 0, _selection_value, _point_transform), stream);
		}
	}

	public partial class JpegLossyEncoder
	{
		public JpegLossyEncoder() : this(new ParametersData())
		{
		}

		public JpegLossyEncoder(ParametersData parameters)
		{
			_parameters = parameters;
		}

		private void Encode8(ImageBuffer image, Stream stream)
		{
			Encode(image, stream, 8);
		}

		private void Encode12(ImageBuffer image, Stream stream)
		{
			Encode(image, stream, 12);
		}

		/// <summary>
		/// BGR data is handed to the library in RGB order, through a copy.
		/// </summary>
		private void Encode(ImageBuffer image, Stream stream, int bits)
		{
			ParametersData parameters = _parameters ?? new ParametersData();
			EP_Interpretation interpretation = PixelFormat2DcmtkER_Interpretation(image.Format);
			// bits > 8 is true only on Encode12's 12-bit path.
			EJ_Mode mode = Mode2DcmtkEJ_Mode(parameters.Mode, bits > 8);
			ImageBuffer rgb = null;
			try {
				// Swapping on a clone leaves the caller's BGR buffer unchanged while the library
				// is given RGB order.
				if (image.Format == PixelFormat.BGR || image.Format == PixelFormat.BGR2) {
					rgb = (ImageBuffer)image.Clone();
					JpegNative.SwapRedBlue(rgb, image.Format.BytesPerComponent);
					image = rgb;
				}
				JpegNative.Write(JpegNative.Encode(image, bits, interpretation, mode, parameters.Quality, 0, 0), stream);
			} finally {
				if (rgb != null)
					rgb.Dispose();
			}
		}
	}

	public partial class JpegBaseDecoder
	{
		private unsafe DJDecompressImageInfo ReadInfo(byte* buffer, int len)
		{
			DJDecompressImageInfo info = new DJDecompressImageInfo();
			int lossless;
			// The colour space lands in ImageType in J_COLOR_SPACE numbering, which later picks
			// the YCbCr flag for decoding.
			if (CodecsNative.wc_jpeg_info(buffer, (uint)len, out info.Width, out info.Height, out info.BitsPerSample, out info.NumPlanes, out info.ImageType, out lossless) != 0)
				throw new InvalidDataException("JpegBaseDecoder: no JPEG frame header found.");
			info.Lossless = lossless;
			return info;
		}

		protected unsafe override ImageBaseInfo GetImageBaseInfo(byte* buffer, int len)
		{
			DJDecompressImageInfo info = ReadInfo(buffer, len);
			ValueType format = DJDecompressImageInfo2PixelFormat(&info);
			if (format == null)
				throw new InvalidDataException("Unsupported image format. ");
			return new ImageBaseInfo(info.Width, info.Height, (PixelFormat)format);
		}

		/// <summary>
		/// The samples come out as stored, with no colour conversion; RGB is turned to BGR when
		/// the format says so. A supplied buffer is checked as Jpeg2000Decoder checks it.
		/// </summary>
		protected unsafe override ImageBuffer Decode(byte* buffer, int len, ImageBuffer ibuffer)
		{
			DJDecompressImageInfo info = ReadInfo(buffer, len);
			ValueType format = DJDecompressImageInfo2PixelFormat(&info);
			if (format == null)
				throw new InvalidDataException("Unsupported image format. ");
			ImageBaseInfo base_info = new ImageBaseInfo(info.Width, info.Height, (PixelFormat)format);

			// With the check on, format, width, height and pitch must all match the stream. With
			// it off, only the total byte length must equal the stream's, so a buffer of another
			// shape but the same size is accepted.
			if (ibuffer != null) {
				if (_checkSuppliedBufferFormat) {
					if (base_info.Format != ibuffer.Format)
						throw new ArgumentException("Supplied ImageBuffer in incorrect format. ");
					if (!((base_info.Width == ibuffer.Width) && (base_info.Height == ibuffer.Height) && (base_info.Pitch == ibuffer.Pitch)))
						throw new ArgumentException("Supplied ImageBuffer has incorrect width, height or pitch. ");
				} else {
					if (base_info.DataLength != ibuffer.Length)
						throw new ArgumentException("Supplied ImageBuffer has different memory buffer size [CheckSuppliedBufferFormat == false]. ");
				}
			} else
				ibuffer = new ImageBuffer(base_info.Width, base_info.Height, base_info.Format);

			sbyte* err = stackalloc sbyte[256];
			// isYBR is 1 only when the frame header reports YCbCr, and the buffer's length is
			// passed along with its pointer.
			int res = CodecsNative.wc_jpeg_decode(buffer, (uint)len, ibuffer.Pointer.ToPointer(), (uint)ibuffer.Length,
				info.BitsPerSample, info.ImageType == (int)J_COLOR_SPACE.JCS_YCbCr ? 1 : 0, err, 256);
			if (res != 0)
				throw new JpegCodecsInternalException(new string(err));
			// Pixels are turned to BGR in place only when the format is BGR or BGR2.
			if (base_info.Format == PixelFormat.BGR || base_info.Format == PixelFormat.BGR2)
				JpegNative.SwapRedBlue(ibuffer, base_info.Format.BytesPerComponent);
			return ibuffer;
		}
	}
}
