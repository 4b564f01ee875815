/*
 * Wraps a native IPP FIR filter state that uses double-precision taps to filter single-precision
 * samples, either in place or from a source buffer into a destination buffer. Both Process
 * overloads work the same way. If the pad flag is set, they first seed the delay line from the
 * first source sample through PadDelayLine and clear the flag, so seeding happens only once. They
 * then call the native filter routine and turn any status other than NoError into an exception
 * carrying IPP's status text. Disposal releases the native state once, guarded by _disposed.
 */
using System;
using System.Runtime.InteropServices;
using IPP;

namespace Welsario.IPP6
{
    public unsafe partial class FIRFilter64f_32f : IDisposable
    {
        /// <summary>
        /// Native filter state passed to every filter call and released by Free; it holds the delay
        /// line that carries over between Process calls.
        /// </summary>
        private IPP.FIRState64f_32f* _pState;
        private int _numberOfTaps;
        /// <summary>
        /// When true, the next Process call seeds the delay line from its first input sample and
        /// then resets this to false.
        /// </summary>
        private bool _padDlyLine;
        private bool _disposed;

        private void dq()
        {
            Free(true);
        }

        private void dr()
        {
            Free(false);
        }

        public bool PadDlyLine
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var t = _padDlyLine;
                return t;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _padDlyLine = value;
            }
        }
        public void Process(IppArrayAdapter<Single> pSrcDst)
        {
            // The first sample is read before the in-place filter call overwrites the buffer.
            if (_padDlyLine)
            {
                var t = pSrcDst.Ptr;
                this.PadDelayLine(*(Single*)t);
                _padDlyLine = false;
            }
            {
                var t = Module1.ippsFIR64f_32f_I((Single*)pSrcDst.Ptr, pSrcDst.Length, _pState);
                if (t != IppStatus.NoError)
                    throw new Exception(new String(Module1.ippGetStatusString(t)));
            }
        }

        public void Process(IppArrayAdapter<Single> pSrc, IppArrayAdapter<Single> pDst)
        {
            // Lengths must match because only pSrc.Length is passed to the native call as the
            // sample count for both buffers.
            if (pSrc.Length != pDst.Length)
                throw new ArgumentException(String.Format("Source and destibations array has different length ( pSrc->Length == {0}, pDst->Length == {1}).", pSrc.Length, pDst.Length));
            if (_padDlyLine)
            {
                var t = pSrc.Ptr;
                this.PadDelayLine(*(Single*)t);
                _padDlyLine = false;
            }
            {
                var t = pDst.Ptr;
                var tt = Module1.ippsFIR64f_32f((Single*)pSrc.Ptr, (Single*)t, pSrc.Length, _pState);
                if (tt != IppStatus.NoError)
                    throw new Exception(new String(Module1.ippGetStatusString(tt)));
            }
        }

        private void Free([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Repeated Dispose calls return here, so the native state is freed at most once.
            if (_disposed)
                return;
            var t = Module1.ippsFIRFree64f_32f(this._pState);
            if (disposing) GC.SuppressFinalize(this);
            _disposed = true;
        }
         
        protected virtual void Dispose(Boolean t)
        {
            if (t)
                dq();
            else
                dr();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
