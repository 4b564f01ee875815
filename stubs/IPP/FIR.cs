// Stand-in for Intel IPP (not served): FIR filter with double taps on float samples,
// y[n] = sum_k taps[k] * x[n - k]; the delay line holds the last tapsLen inputs.
using System.Runtime.InteropServices;

namespace IPP
{
	/// <summary>Unmanaged FIR state (allocated by ippsFIRInitAlloc64f_32f, freed by ippsFIRFree64f_32f).</summary>
	public unsafe struct FIRState64f_32f
	{
		public int TapsLen;
		public double* Taps;
		/// <summary>Ring of the last TapsLen inputs; Pos is the slot of the newest.</summary>
		public double* Dly;
		public int Pos;
	}

	/// <summary>Signal-processing functions.</summary>
	public static unsafe class sp
	{
		/// <summary>pDlyLine (tapsLen values, newest first) may be null for a zero delay line.</summary>
		public static IppStatus ippsFIRInitAlloc64f_32f(FIRState64f_32f** ppState, double* pTaps, int tapsLen, float* pDlyLine)
		{
			if (ppState == null || pTaps == null) return IppStatus.ippStsNullPtrErr;
			if (tapsLen < 1) return IppStatus.ippStsFIRLenErr;
			var s = (FIRState64f_32f*)Marshal.AllocHGlobal(sizeof(FIRState64f_32f));
			s->TapsLen = tapsLen;
			s->Taps = (double*)Marshal.AllocHGlobal(tapsLen * sizeof(double));
			s->Dly = (double*)Marshal.AllocHGlobal(tapsLen * sizeof(double));
			for (int i = 0; i < tapsLen; i++) s->Taps[i] = pTaps[i];
			*ppState = s;
			return ippsFIRSetDlyLine64f_32f(s, pDlyLine);
		}

		/// <summary>Sets the delay line: pDlyLine[0] is the newest input x[-1]; null clears it.</summary>
		public static IppStatus ippsFIRSetDlyLine64f_32f(FIRState64f_32f* pState, float* pDlyLine)
		{
			if (pState == null) return IppStatus.ippStsNullPtrErr;
			pState->Pos = 0;
			for (int i = 0; i < pState->TapsLen; i++)
				pState->Dly[i] = pDlyLine == null ? 0 : pDlyLine[i];
			return IppStatus.ippStsNoErr;
		}

		public static IppStatus ippsFIRFree64f_32f(FIRState64f_32f* pState)
		{
			if (pState == null) return IppStatus.ippStsNullPtrErr;
			Marshal.FreeHGlobal((System.IntPtr)pState->Taps);
			Marshal.FreeHGlobal((System.IntPtr)pState->Dly);
			Marshal.FreeHGlobal((System.IntPtr)pState);
			return IppStatus.ippStsNoErr;
		}

		public static IppStatus ippsFIR64f_32f(float* pSrc, float* pDst, int numIters, FIRState64f_32f* pState)
		{
			if (pSrc == null || pDst == null || pState == null) return IppStatus.ippStsNullPtrErr;
			if (numIters <= 0) return IppStatus.ippStsSizeErr;
			int n = pState->TapsLen;
			double* dly = pState->Dly;
			for (int i = 0; i < numIters; i++)
			{
				// The newest input goes into the ring at Pos; older ones follow at Pos+1, Pos+2...
				pState->Pos = (pState->Pos + n - 1) % n;
				dly[pState->Pos] = pSrc[i];
				double acc = 0;
				for (int k = 0; k < n; k++)
					acc += pState->Taps[k] * dly[(pState->Pos + k) % n];
				pDst[i] = (float)acc;
			}
			return IppStatus.ippStsNoErr;
		}

		public static IppStatus ippsFIR64f_32f_I(float* pSrcDst, int numIters, FIRState64f_32f* pState)
		{
			return ippsFIR64f_32f(pSrcDst, pSrcDst, numIters, pState);
		}
	}
}
