using System;
using IPP;

namespace Welsario.IPP6
{
    /// <summary>
    /// The rest of the FIR filter: creation of the IPP state from the taps and delay-line padding.
    /// </summary>
    public unsafe partial class FIRFilter64f_32f
    {
        public FIRFilter64f_32f(double[] taps)
        {
            if (taps == null || taps.Length == 0) throw new ArgumentException("taps");
            _numberOfTaps = taps.Length;
            FIRState64f_32f* state;
            IppStatus t;
            fixed (double* pTaps = taps)
                t = Module1.ippsFIRInitAlloc64f_32f(&state, pTaps, _numberOfTaps, null);
            if (t != IppStatus.NoError)
                throw new Exception(new String(Module1.ippGetStatusString(t)));
            _pState = state;
        }

        ~FIRFilter64f_32f()
        {
            dr();
        }

        /// <summary>
        /// Fills the delay line with one value, as if the signal had stood at it before the first
        /// sample.
        /// </summary>
        private void PadDelayLine(Single value)
        {
            var dly = new Single[_numberOfTaps];
            for (int i = 0; i < dly.Length; i++) dly[i] = value;
            fixed (Single* p = dly)
                Module1.ippsFIRSetDlyLine64f_32f(_pState, p);
        }
    }

    public partial class IppArrayAdapter<T>
    {
        ~IppArrayAdapter()
        {
            dp();
        }

        /// <summary>
        /// Wraps unmanaged memory of nBytes bytes; Length counts whole elements of T.
        /// </summary>
        private void Init(IntPtr unmangedBuffer, Int32 nBytes)
        {
            this._unmangedBuffer = unmangedBuffer;
            this._array = null;
            this._length = nBytes / System.Runtime.InteropServices.Marshal.SizeOf(typeof(T));
        }
    }
}
