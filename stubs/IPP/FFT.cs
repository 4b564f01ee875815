// Stand-in for Intel IPP (not served): 2D complex FFT of power-of-two images (radix 2), computed
// in managed code.
using System.Runtime.InteropServices;

namespace IPP
{
	public enum IppHintAlgorithm
	{
		ippAlgHintNone,
		ippAlgHintFast,
		ippAlgHintAccurate
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Ipp32fc
	{
		public float re;
		public float im;
	}

	/// <summary>FFT specification: orders (log2 sizes) and the normalisation flag.</summary>
	public struct FFT2DSpec_C_32fc
	{
		public int OrderX;
		public int OrderY;
		public int Flag;
	}

	/// <summary>Image-processing functions.</summary>
	public static unsafe class ippi
	{
		public const int IPP_FFT_DIV_FWD_BY_N = 1;
		public const int IPP_FFT_DIV_INV_BY_N = 2;
		public const int IPP_FFT_DIV_BY_SQRTN = 4;
		public const int IPP_FFT_NODIV_BY_ANY = 8;

		/// <summary>
		/// The hint is ignored here, whereas IPP may use it to choose between a faster and a more
		/// accurate algorithm.
		/// </summary>
		public static IppStatus ippiFFTInitAlloc_C_32fc(FFT2DSpec_C_32fc** pFFTSpec, int orderX, int orderY, int flag, IppHintAlgorithm hint)
		{
			if (pFFTSpec == null) return IppStatus.ippStsNullPtrErr;
			if (orderX < 0 || orderY < 0 || orderX > 24 || orderY > 24) return IppStatus.ippStsBadArgErr;
			var spec = (FFT2DSpec_C_32fc*)Marshal.AllocHGlobal(sizeof(FFT2DSpec_C_32fc));
			spec->OrderX = orderX;
			spec->OrderY = orderY;
			spec->Flag = flag;
			*pFFTSpec = spec;
			return IppStatus.ippStsNoErr;
		}

		/// <summary>The managed transform needs no work buffer; reports a minimal size.</summary>
		public static IppStatus ippiFFTGetBufSize_C_32fc(FFT2DSpec_C_32fc* pFFTSpec, int* pSize)
		{
			if (pFFTSpec == null || pSize == null) return IppStatus.ippStsNullPtrErr;
			*pSize = 1;
			return IppStatus.ippStsNoErr;
		}

		public static IppStatus ippiFFTFree_C_32fc(FFT2DSpec_C_32fc* pFFTSpec)
		{
			if (pFFTSpec == null) return IppStatus.ippStsNullPtrErr;
			Marshal.FreeHGlobal((System.IntPtr)pFFTSpec);
			return IppStatus.ippStsNoErr;
		}

		/// <summary>
		/// pBuffer is never read here because the managed transform needs no work memory, whereas
		/// IPP uses a given buffer as its work area.
		/// </summary>
		public static IppStatus ippiFFTFwd_CToC_32fc_C1IR(Ipp32fc* pSrcDst, int srcDstStep, FFT2DSpec_C_32fc* pFFTSpec, byte* pBuffer)
		{
			return Transform(pSrcDst, srcDstStep, pFFTSpec, false);
		}

		public static IppStatus ippiFFTInv_CToC_32fc_C1IR(Ipp32fc* pSrcDst, int srcDstStep, FFT2DSpec_C_32fc* pFFTSpec, byte* pBuffer)
		{
			return Transform(pSrcDst, srcDstStep, pFFTSpec, true);
		}

		static IppStatus Transform(Ipp32fc* data, int step, FFT2DSpec_C_32fc* spec, bool inverse)
		{
			if (data == null || spec == null) return IppStatus.ippStsNullPtrErr;
			int w = 1 << spec->OrderX, h = 1 << spec->OrderY;
			var re = new double[System.Math.Max(w, h)];
			var im = new double[re.Length];
			double scale = 1;
			int flag = spec->Flag;
			if ((flag & IPP_FFT_DIV_BY_SQRTN) != 0) scale = 1 / System.Math.Sqrt((double)w * h);
			else if ((flag & IPP_FFT_DIV_FWD_BY_N) != 0 && !inverse) scale = 1.0 / ((double)w * h);
			else if ((flag & IPP_FFT_DIV_INV_BY_N) != 0 && inverse) scale = 1.0 / ((double)w * h);
			for (int y = 0; y < h; y++)
			{
				var row = (Ipp32fc*)((byte*)data + (long)y * step);
				for (int x = 0; x < w; x++) { re[x] = row[x].re; im[x] = row[x].im; }
				Fft1D(re, im, w, inverse);
				for (int x = 0; x < w; x++) { row[x].re = (float)re[x]; row[x].im = (float)im[x]; }
			}
			for (int x = 0; x < w; x++)
			{
				for (int y = 0; y < h; y++)
				{
					var p = (Ipp32fc*)((byte*)data + (long)y * step) + x;
					re[y] = p->re; im[y] = p->im;
				}
				Fft1D(re, im, h, inverse);
				for (int y = 0; y < h; y++)
				{
					var p = (Ipp32fc*)((byte*)data + (long)y * step) + x;
					p->re = (float)(re[y] * scale); p->im = (float)(im[y] * scale);
				}
			}
			return IppStatus.ippStsNoErr;
		}

		/// <summary>In-place iterative radix-2 FFT of the first n (a power of two) values.</summary>
		static void Fft1D(double[] re, double[] im, int n, bool inverse)
		{
			for (int i = 1, j = 0; i < n; i++)
			{
				int bit = n >> 1;
				for (; (j & bit) != 0; bit >>= 1) j ^= bit;
				j ^= bit;
				if (i < j)
				{
					double t = re[i]; re[i] = re[j]; re[j] = t;
					t = im[i]; im[i] = im[j]; im[j] = t;
				}
			}
			for (int len = 2; len <= n; len <<= 1)
			{
				double ang = 2 * System.Math.PI / len * (inverse ? 1 : -1);
				double wr = System.Math.Cos(ang), wi = System.Math.Sin(ang);
				for (int i = 0; i < n; i += len)
				{
					double cr = 1, ci = 0;
					for (int k = 0; k < len / 2; k++)
					{
						int a = i + k, b = a + len / 2;
						double xr = re[b] * cr - im[b] * ci, xi = re[b] * ci + im[b] * cr;
						re[b] = re[a] - xr; im[b] = im[a] - xi;
						re[a] += xr; im[a] += xi;
						double nr = cr * wr - ci * wi;
						ci = cr * wi + ci * wr;
						cr = nr;
					}
				}
			}
		}
	}
}
