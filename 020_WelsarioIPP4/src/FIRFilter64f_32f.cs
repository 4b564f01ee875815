/*
 * Wraps an unmanaged IPP FIR filter state that filters single-precision samples either in place or
 * from a source buffer into a destination buffer. When PadDlyLine is set, the next Process call
 * first passes the first input sample to PadDelayLine and then clears the flag, so each setting
 * applies to one call. Any IPP status other than ippStsNoErr becomes an exception carrying IPP's
 * status text. Dispose and the finalizer both go through Free, which releases the state once.
 */
using System;
using System.Runtime.InteropServices;
using IPP;

namespace Welsario.IPP4
{
	public unsafe partial class FIRFilter64f_32f : IDisposable
	{
		private unsafe FIRState64f_32f* _pState;
		private int _numberOfTaps;
		bool _padDlyLine;
		/// <summary>
		/// Set by Free so that the unmanaged state is released at most once.
		/// </summary>
		bool _disposed;

		~FIRFilter64f_32f()
		{
			Free(false);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			if (disposing)
			{
				Free(true);
			}
			else
			{
				Free(false);
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public bool PadDlyLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return _padDlyLine;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				_padDlyLine = value;
			}
		}

		public void Process(IppArrayAdapter<Single> pSrcDst)
		{ 
			if (_padDlyLine)
			{
				// Reads element zero through the pointer, so the buffer must hold at least one
				// sample.
				PadDelayLine(*(float *)(void *)pSrcDst.Ptr);
				_padDlyLine = false;
			}
			var ippStatus = ippsFIR64f_32f_I((float*)(void*)pSrcDst.Ptr, pSrcDst.Length, _pState);
			if (ippStatus != IppStatus.ippStsNoErr) throw new Exception(new string(ippCoreGetStatusString(ippStatus)));
		}

		public void Process(IppArrayAdapter<Single> pSrc, IppArrayAdapter<Single> pDst)
		{
			// The lengths must match because IPP is given only pSrc.Length for both buffers.
			if(pSrc.Length != pDst.Length) throw new ArgumentException(String.Format("Source and destibations array has different length ( pSrc->Length == {0}, pDst->Length == {1}).", pSrc.Length, pDst.Length));

			if (_padDlyLine)
			{
				PadDelayLine(*(float *)(void *)pSrc.Ptr);
				_padDlyLine = false;
			}
			var ippStatus = ippsFIR64f_32f((float*)(void*)pSrc.Ptr, (float*)(void*)pDst.Ptr, pSrc.Length, _pState);
			if (ippStatus != IppStatus.ippStsNoErr) throw new Exception(new string(ippCoreGetStatusString(ippStatus)));
		}

		private void Free([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			if (_disposed) return;

			var ippStatus = ippsFIRFree64f_32f(_pState);
			if (disposing)
			{
				GC.SuppressFinalize(this);
			}

			_disposed = true;
		}
	}

}
