using System;

namespace Welsario.Codecs {
	/// <summary>
	/// Stand-in for the native half of the decoder: the Philips private lossless format
	/// (transfer syntax 1.3.46.670589.33.1.4.1) has no public description, so its frames are
	/// refused as not supported.
	/// </summary>
	public partial class PhilipsLosslessRiceDecoder {

		public override byte[] Decode(byte[] data) {
			throw new NotSupportedException("Philips lossless (Rice) compression is not supported.");
		}

		public unsafe int Decode(byte[] data, IntPtr buffer, int bufferLen) {
			fixed (byte* p = data)
				return Decode((IntPtr)p, data.Length, buffer, bufferLen);
		}

		private unsafe int decode(sbyte* data, int dataLen, void* buffer, int bufferLen) {
			throw new NotSupportedException("Philips lossless (Rice) compression is not supported.");
		}
	}
}
