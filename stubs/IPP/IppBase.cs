// Stand-in for Intel IPP (not served): the managed IPP 6 wrapper class the program calls
// (Welsario.Ipp6.IppBase), computing for real.
namespace Welsario.Ipp6
{
	public static unsafe class IppBase
	{
		/// <summary>Copies len bytes from pSrc to pDst (ippsCopy_8u).</summary>
		public static IPP.IppStatus ippsCopy_8u(byte* pSrc, byte* pDst, int len)
		{
			if (pSrc == null || pDst == null) return IPP.IppStatus.ippStsNullPtrErr;
			if (len <= 0) return IPP.IppStatus.ippStsSizeErr;
			System.Buffer.MemoryCopy(pSrc, pDst, len, len);
			return IPP.IppStatus.ippStsNoErr;
		}
	}
}
