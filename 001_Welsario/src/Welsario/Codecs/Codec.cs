using System;

namespace Welsario.Codecs {
	/// <summary>
	/// Base of the byte-array codecs (RLE, GSM, Philips lossless).
	/// </summary>
	public abstract class Codec {
		public abstract byte[] Encode(byte[] data);
		public abstract byte[] Decode(byte[] data);
	}
}
