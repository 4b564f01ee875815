/*
 * Decode-only Rice codec: Encode always throws NotSupportedException, and Decode converts both
 * IntPtr arguments to raw pointers for the native decode.
 */
using System;

namespace Welsario.Codecs {
	public partial class PhilipsLosslessRiceDecoder : Codec {

		#region Codec

		public override byte[] Encode(byte[] data) {
			throw new NotSupportedException();
		}

		#endregion

        public unsafe int Decode(IntPtr data, int dataLen, IntPtr buffer, int bufferLen) {
            sbyte* data_ptr = (sbyte *)data.ToPointer();
            return decode(data_ptr, dataLen, (void*)buffer, bufferLen);
        }
    }
}
