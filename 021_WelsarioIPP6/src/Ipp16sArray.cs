using System;
using Welsario.Framework;

namespace Welsario.IPP6
{
    /// <summary>
    /// Signed 16-bit values held in a MemBuffer (not owned), with the in-place IPP operations the
    /// callers use (ippsLShiftC_16s_I, ippsAddC_16s_I), computed here.
    /// </summary>
    public unsafe class Ipp16sArray : IppArrayAdapter<short>
    {
        public Ipp16sArray(MemBuffer buffer)
            : base(buffer.Pointer, buffer.Length)
        {
        }

        /// <summary>
        /// Shifts every value left by shift bits (bits shifted out are lost, as in ippsLShiftC).
        /// </summary>
        public void LShift(int shift)
        {
            short* p = (short*)this.Ptr.ToPointer();
            for (int i = 0; i < this.Length; i++)
                p[i] = (short)(p[i] << shift);
        }

        /// <summary>
        /// Adds value to every element, saturating to the Int16 range.
        /// </summary>
        public void Add(int value)
        {
            short* p = (short*)this.Ptr.ToPointer();
            for (int i = 0; i < this.Length; i++)
                p[i] = (short)System.Math.Max(short.MinValue, System.Math.Min(short.MaxValue, p[i] + value));
        }
    }
}
