/*
 * Compresses 16-bit PCM to GSM frames and back through libgsm. One native state per codec object
 * is created on first use and reused by every later Encode and Decode call. Encode cuts the
 * samples into 160-sample frames, and Decode expands each whole 33-byte frame back to 320 bytes.
 */
using System;
using System.IO;

namespace Welsario.Codecs {
	/// <summary>
	/// The native half of GSMCodec, over libgsm: 160 16-bit samples (320 bytes) per 33-byte frame.
	/// </summary>
	public partial class GSMCodec {
		private const int FrameSamples = 160;
		private const int FrameBytes = 33;

		private unsafe gsm_state* State {
			get {
				if (_gsmCodec == null)
					_gsmCodec = CodecsNative.wc_gsm_create();
				return _gsmCodec;
			}
		}

		private static unsafe void gsm_destroy(gsm_state* state) {
			CodecsNative.wc_gsm_destroy(state);
		}

		/// <summary>
		/// A last partial frame is padded with silence.
		/// </summary>
		public unsafe byte[] Encode(byte[] data, int offset, int count) {
			int samples = count / 2;
			// Rounds up: 400 bytes give 200 samples, so 2 frames and 66 output bytes, and the
			// second frame carries 40 samples and 120 zeros. An odd last byte is dropped by the
			// halving.
			int frames = (samples + FrameSamples - 1) / FrameSamples;
			var result = new byte[frames * FrameBytes];
			short* frame = stackalloc short[FrameSamples];
			fixed (byte* src = data)
			fixed (byte* dst = result) {
				short* pcm = (short*)(src + offset);
				for (int f = 0; f < frames; f++) {
					int n = Math.Min(FrameSamples, samples - f * FrameSamples);
					for (int i = 0; i < FrameSamples; i++)
						frame[i] = i < n ? pcm[f * FrameSamples + i] : (short)0;
					CodecsNative.wc_gsm_encode(State, frame, dst + f * FrameBytes);
				}
			}
			return result;
		}

		public unsafe byte[] Decode(byte[] data, int offset, int count) {
			// Trailing bytes short of a whole frame are ignored.
			int frames = count / FrameBytes;
			var result = new byte[frames * FrameSamples * 2];
			fixed (byte* src = data)
			fixed (byte* dst = result) {
				for (int f = 0; f < frames; f++) {
					if (CodecsNative.wc_gsm_decode(State, src + offset + f * FrameBytes, (short*)dst + f * FrameSamples) != 0)
						throw new InvalidDataException("Invalid GSM frame.");
				}
			}
			return result;
		}
	}
}
