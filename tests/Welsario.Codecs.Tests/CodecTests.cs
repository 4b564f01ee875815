/*
 * Round-trips bytes through the RLE codec into managed arrays and into caller-owned native memory,
 * checks the GSM codec's packed frame size, and confirms the lossless Rice decoder refuses any
 * frame. Native buffers come from Marshal.AllocHGlobal and are freed in finally blocks, so a
 * failing assertion does not leak them.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using NUnit.Framework;

namespace Welsario.Codecs.Tests
{
	[TestFixture]
	public class RleCodecTest
	{
		[Test]
		public void EncodedDataDecodesIntoTheCallersBufferAndTooSmallABufferIsRefused()
		{
			// The first 200 bytes are all 9, which gives one long repeat run, and the remaining
			// 300 cycle through i % 7, so the input mixes repeated and varied data.
			var data = Enumerable.Range(0, 500).Select(i => (byte)(i < 200 ? 9 : i % 7)).ToArray();
			var codec = new RleCodec();
			byte[] packed = codec.Encode(data);
			var buffer = Marshal.AllocHGlobal(data.Length);
			try {
				// Decode returns the number of bytes it wrote, and the buffer's capacity here is
				// exactly the decoded size.
				Assert.AreEqual(data.Length, codec.Decode(packed, buffer, data.Length));
				var decoded = new byte[data.Length];
				Marshal.Copy(buffer, decoded, 0, decoded.Length);
				Assert.AreEqual(data, decoded);
				// A capacity one byte short of the decoded size must throw rather than write past
				// the native buffer.
				Assert.Throws<ArgumentException>(() => codec.Decode(packed, buffer, data.Length - 1));
			} finally {
				Marshal.FreeHGlobal(buffer);
			}
		}

		[Test]
		public void ReverseSegmentsPutsTheLastSegmentFirst()
		{
			// Two segments (high bytes 0x01 0x02, low bytes 0x0A 0x0B), each one literal run.
			var frame = new byte[64 + 6];
			// The header gives the segment count (2) at byte 0 and each segment's offset at bytes
			// 4 and 8. With offsets 64 and 67, each segment is three bytes: control byte 1
			// followed by two literal bytes.
			frame[0] = 2;
			frame[4] = 64;
			frame[8] = 67;
			new byte[] { 1, 1, 2, 1, 0x0A, 0x0B }.CopyTo(frame, 64);
			var codec = new RleCodec();
			// By default, each output sample takes segment 1's byte first and then segment 2's, so
			// the segments interleave.
			Assert.AreEqual(new byte[] { 1, 0x0A, 2, 0x0B }, codec.Decode(frame));
			codec.ReverseSegments = true;
			// With ReverseSegments set, the last segment's byte leads each sample, which swaps
			// every pair.
			Assert.AreEqual(new byte[] { 0x0A, 1, 0x0B, 2 }, codec.Decode(frame));
		}

		[Test]
		public void DataThatDoesNotDecompressIsRefused()
		{
			var codec = new RleCodec();
			// Forty bytes is shorter than the 64-byte header.
			byte[] packed = codec.Encode(Enumerable.Range(0, 100).Select(i => (byte)i).ToArray());
			// Cut inside the 64-byte header.
			Assert.Throws<InvalidDataException>(() => codec.Decode(packed.Take(40).ToArray()));
			// A header that names no segment.
			packed[0] = 0;
			// A segment count of zero must also throw InvalidDataException.
			Assert.Throws<InvalidDataException>(() => codec.Decode(packed));
		}
	}

	[TestFixture]
	public class GSMCodecTest
	{
		[Test]
		public void EachFrameOf160SamplesPacksInto33BytesAndUnpacksBack()
		{
			// 320 samples of 16-bit little-endian PCM make two 160-sample frames, so 66 packed
			// bytes means 33 per frame.
			var pcm = new byte[640];
			for (int i = 0; i < 320; i++) {
				short s = (short)(4000 * Math.Sin(i / 6.0));
				pcm[2 * i] = (byte)s;
				pcm[2 * i + 1] = (byte)(s >> 8);
			}
			using (var codec = new GSMCodec()) {
				byte[] packed = codec.Encode(pcm);
				Assert.AreEqual(66, packed.Length);
				Assert.AreEqual(640, codec.Decode(packed).Length);
			}
		}
	}

	[TestFixture]
	public class PhilipsLosslessRiceDecoderTest
	{
		[Test]
		public void FramesAreRefusedAsNotSupported()
		{
			var buffer = Marshal.AllocHGlobal(16);
			try {
				Assert.Throws<NotSupportedException>(() => new PhilipsLosslessRiceDecoder().Decode(new byte[16], buffer, 16));
			} finally {
				Marshal.FreeHGlobal(buffer);
			}
		}
	}
}
