using System;
using System.Runtime.InteropServices;

namespace Welsario.Codecs {
	/// <summary>
	/// A wrapper class for the GSM-06.10 Full-Rate audio codec. This codec compresses
	/// data by 17x. The compression algorithm uses Linear Predictive Coding (LPC), plus
	/// it has further features to recognize human speech, resulting in a large compression
	/// factor.
	/// </summary>
	public partial class GSMCodec : Codec, IDisposable {

		#region Fields
		private unsafe gsm_state * _gsmCodec = null;
		#endregion

		#region Public Methods

		/// <summary>
		/// Implementation of the abstract method <see cref="Codec.Encode(byte[])">Encode</see> in the Codec class.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public override byte[] Encode(byte[] data) {
			// Covers the whole array; a null array throws here before the ranged overload runs.
			return Encode(data, 0, data.Length);
		}

		/// <summary>
		/// Implementation of the abstract method <see cref="Codec.Decode(byte[])">Decode</see> in the Codec class.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public override byte[] Decode(byte[] data) {
			return Decode(data, 0, data.Length);
		}
		#endregion
		#region IDisposable Members

		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			// Native state is released only on the disposing path; a false argument frees nothing.
			if (disposing) {
				// Deterministic Cleanup
				if (_gsmCodec != null) {
					gsm_destroy(_gsmCodec);
					// Clearing the pointer after gsm_destroy makes a repeated Dispose skip the
					// native free, so the state is released at most once.
					_gsmCodec = null;
				}
			}
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

	}
}
