/*
 * Encodes images with the JPEG lossless, JPEG lossy and JPEG 2000 encoders into MemoryStreams,
 * decodes them back and compares the raw pixel bytes. The helpers Image and Bytes move bytes
 * between managed arrays and an ImageBuffer's native memory through Pointer and Length, and the
 * JPEG 2000 fixture reuses them. Other tests check the pixel format the decoder reports, refusal
 * of unreadable streams, and that a decode into a buffer of the wrong size throws
 * ArgumentException without holding on to its decoded image.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using NUnit.Framework;
using Welsario.Codecs.Imaging;
using Welsario.Imaging;

namespace Welsario.Codecs.Tests
{
	[TestFixture]
	public class JpegCodecsTest
	{
		/// <summary>
		/// value is called with byte indexes, not pixel indexes, over all Length bytes, so for
		/// two-byte formats it sets the low and high bytes separately.
		/// </summary>
		internal static ImageBuffer Image(int width, int height, PixelFormat format, Func<int, byte> value)
		{
			var image = new ImageBuffer(width, height, format);
			Marshal.Copy(Enumerable.Range(0, image.Length).Select(value).ToArray(), 0, image.Pointer, image.Length);
			return image;
		}

		internal static byte[] Bytes(ImageBuffer image)
		{
			var bytes = new byte[image.Length];
			// Copies the whole native buffer out so that two images can be compared as plain byte
			// arrays.
			Marshal.Copy(image.Pointer, bytes, 0, bytes.Length);
			return bytes;
		}

		[Test]
		public void LosslessSixteenBitGreyDecodesToTheSameSamples()
		{
			// 12 significant bits in each little-endian sample.
			var image = Image(21, 13, PixelFormat.Y2, i => (byte)(i % 2 == 0 ? i * 37 : i % 16));
			var stream = new MemoryStream();
			new JpegLosslessEncoder().Encode(image, stream);

			var decoder = new JpegBaseDecoder();
			// The base info is read from the same bytes as the full decode. Passing null to Decode
			// lets the decoder allocate the output image.
			ImageBaseInfo info = decoder.GetImageBaseInfo(stream.ToArray());
			ImageBuffer decoded = decoder.Decode(stream.ToArray(), null);

			Assert.AreEqual(PixelFormat.Y2, info.Format);
			Assert.AreEqual(21, info.Width);
			// Lossless coding must give byte-for-byte equality, even with an odd width of 21.
			Assert.AreEqual(Bytes(image), Bytes(decoded));
		}

		[Test]
		public void LosslessRgbDecodesInBgrOrder()
		{
			var image = Image(8, 4, PixelFormat.RGB, i => (byte)(i * 11));
			var stream = new MemoryStream();
			// SelectionValue is set explicitly here instead of being left at the encoder's
			// default.
			new JpegLosslessEncoder { SelectionValue = 1 }.Encode(image, stream);

			ImageBuffer decoded = new JpegBaseDecoder().Decode(stream.ToArray(), null);

			byte[] rgb = Bytes(image), bgr = Bytes(decoded);
			Assert.AreEqual(PixelFormat.BGR, decoded.Format);
			// The first decoded pixel holds the source's first three bytes in reverse order.
			Assert.AreEqual(new[] { rgb[2], rgb[1], rgb[0] }, bgr.Take(3).ToArray());
		}

		[Test]
		public void LossyGreyStaysCloseToTheSource()
		{
			// Source values stay within 90 to 93, and at quality 95 no decoded byte may differ
			// from the source by more than 4.
			var image = Image(32, 32, PixelFormat.Y, i => (byte)(90 + i % 4));
			var stream = new MemoryStream();
			new JpegLossyEncoder(new JpegLossyEncoder.ParametersData { Quality = 95 }).Encode(image, stream);

			ImageBuffer decoded = new JpegBaseDecoder().Decode(stream.ToArray(), null);

			Assert.That(Bytes(decoded).Zip(Bytes(image), (a, b) => Math.Abs(a - b)).Max(), Is.LessThanOrEqualTo(4));
		}

		[Test]
		public void BadStreamsAndMismatchedBuffersAreRefused()
		{
			var decoder = new JpegBaseDecoder();
			// Four arbitrary bytes are not a JPEG stream and must throw InvalidDataException.
			Assert.Throws<InvalidDataException>(() => decoder.Decode(new byte[] { 1, 2, 3, 4 }, null));

			var stream = new MemoryStream();
			new JpegLosslessEncoder().Encode(Image(4, 4, PixelFormat.Y, i => (byte)i), stream);
			// The stream encodes a 4x4 image, so a 5x4 target buffer must be refused with
			// ArgumentException.
			Assert.Throws<ArgumentException>(() => decoder.Decode(stream.ToArray(), new ImageBuffer(5, 4, PixelFormat.Y)));
		}
	}

	[TestFixture]
	public class Jpeg2000CodecsTest
	{
		[Test]
		public void LosslessBgrRoundTripsThroughACodestreamAndAFile()
		{
			var image = JpegCodecsTest.Image(24, 20, PixelFormat.BGR, i => (byte)(i * 5));
			// Each pass checks both the bare codestream (J2K) and the file format (JP2).
			foreach (var type in new[] { Jpeg2000Encoder.StreamTypeEnum.J2K, Jpeg2000Encoder.StreamTypeEnum.JP2 }) {
				var stream = new MemoryStream();
				new Jpeg2000Encoder(new Jpeg2000Encoder.ParametersData { StreamType = type }).Encode(image, stream);

				// The cast assumes the encoder's and decoder's StreamTypeEnum members share the
				// same numeric values.
				var decoder = new Jpeg2000Decoder((Jpeg2000Decoder.StreamTypeEnum)type);
				ImageBuffer decoded = decoder.Decode(stream.ToArray(), null);

				Assert.AreEqual(PixelFormat.BGR, decoded.Format);
				Assert.AreEqual(JpegCodecsTest.Bytes(image), JpegCodecsTest.Bytes(decoded));
			}
		}

		[Test]
		public void BaseInfoOfAFileIsReadAsAFile()
		{
			var stream = new MemoryStream();
			new Jpeg2000Encoder(new Jpeg2000Encoder.ParametersData { StreamType = Jpeg2000Encoder.StreamTypeEnum.JP2 }).Encode(JpegCodecsTest.Image(24, 20, PixelFormat.Y, i => (byte)i), stream);

			// The decoder is told to expect JP2, so the base info is read from the file format's
			// wrapping.
			var info = new Jpeg2000Decoder(Jpeg2000Decoder.StreamTypeEnum.JP2).GetImageBaseInfo(stream.ToArray());

			Assert.IsNotNull(info);
			Assert.AreEqual(24, info.Width);
			Assert.AreEqual(20, info.Height);
		}

		[Test]
		public void RefusingAMismatchedBufferFreesTheDecodedImage()
		{
			// Each decode holds 4 bytes per sample of a 1024 x 1024 image in native memory, 4 MB
			// in all; refusing the buffer 40 times must not keep 160 MB of it.
			var stream = new MemoryStream();
			new Jpeg2000Encoder(new Jpeg2000Encoder.ParametersData { StreamType = Jpeg2000Encoder.StreamTypeEnum.J2K }).Encode(JpegCodecsTest.Image(1024, 1024, PixelFormat.Y, i => (byte)(i % 7)), stream);
			byte[] data = stream.ToArray();
			var decoder = new Jpeg2000Decoder(Jpeg2000Decoder.StreamTypeEnum.J2K);
			// The target is one row short, so every decode of data must be refused.
			var wrong = new ImageBuffer(1024, 1023, PixelFormat.Y);
			var process = System.Diagnostics.Process.GetCurrentProcess();
			// One refused decode runs before measuring, so one-time allocations are not counted in
			// the comparison.
			Assert.Throws<ArgumentException>(() => decoder.Decode(data, wrong));
			process.Refresh();
			long before = process.WorkingSet64;
			for (int i = 0; i < 40; i++)
				Assert.Throws<ArgumentException>(() => decoder.Decode(data, wrong));
			process.Refresh();
			// 80L << 20 is 80 MB, half of the 160 MB that forty unreleased decodes would hold.
			Assert.Less(process.WorkingSet64 - before, 80L << 20);
		}

		[Test]
		public void AStreamOpenJpegCannotReadIsRefused()
		{
			var decoder = new Jpeg2000Decoder(Jpeg2000Decoder.StreamTypeEnum.J2K);
			// The bytes start with the SOC and SIZ markers but stop after two bytes of SIZ.
			// NUnit's Assert.Throws<Exception> only passes when the thrown type is exactly
			// Exception, not a subclass.
			Assert.Throws<Exception>(() => decoder.Decode(new byte[] { 0xFF, 0x4F, 0xFF, 0x51, 0, 2 }, null));
		}
	}
}
