using System;
using IPP;

namespace Welsario.IPP4
{
	/// <summary>
	/// The rest of the FIR filter: creation of the IPP state from the taps, delay-line padding and
	/// the IPP 4 entry points the filter calls.
	/// </summary>
	public unsafe partial class FIRFilter64f_32f
	{
		public FIRFilter64f_32f(double[] taps)
		{
			if (taps == null || taps.Length == 0) throw new ArgumentException("taps");
			_numberOfTaps = taps.Length;
			FIRState64f_32f* state;
			IppStatus ippStatus;
			fixed (double* pTaps = taps)
				ippStatus = sp.ippsFIRInitAlloc64f_32f(&state, pTaps, _numberOfTaps, null);
			if (ippStatus != IppStatus.ippStsNoErr) throw new Exception(new string(ippCoreGetStatusString(ippStatus)));
			_pState = state;
		}

		/// <summary>
		/// Fills the delay line with one value, as if the signal had stood at it before the first
		/// sample, so the output does not start with a transient.
		/// </summary>
		void PadDelayLine(float value)
		{
			var dly = new float[_numberOfTaps];
			for (int i = 0; i < dly.Length; i++) dly[i] = value;
			fixed (float* p = dly)
				sp.ippsFIRSetDlyLine64f_32f(_pState, p);
		}

		static IppStatus ippsFIR64f_32f_I(float* pSrcDst, int numIters, FIRState64f_32f* pState)
		{
			return sp.ippsFIR64f_32f_I(pSrcDst, numIters, pState);
		}

		static IppStatus ippsFIR64f_32f(float* pSrc, float* pDst, int numIters, FIRState64f_32f* pState)
		{
			return sp.ippsFIR64f_32f(pSrc, pDst, numIters, pState);
		}

		static IppStatus ippsFIRFree64f_32f(FIRState64f_32f* pState)
		{
			return sp.ippsFIRFree64f_32f(pState);
		}

		static sbyte* ippCoreGetStatusString(IppStatus status)
		{
			return core.ippCoreGetStatusString(status);
		}
	}
}
