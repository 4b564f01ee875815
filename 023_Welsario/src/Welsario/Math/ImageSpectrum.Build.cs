using System;
using IPP;
using Welsario.Imaging;

namespace Welsario.Math
{
    /// <summary>
    /// Building the spectrum filter from a reference image of the moire pattern.
    /// </summary>
    public partial class ImageSpectrum
    {
        /// <summary>
        /// reference: a square YF buffer with a power-of-two side holding the pattern. Its Fourier
        /// coefficients whose magnitude stands out (above mean + 3 deviations of all but row 0
        /// and column 0) get weight 0 in the spectrum buffer, the others 1; Denoise multiplies
        /// the image's coefficients by these weights.
        /// </summary>
        public unsafe ImageSpectrum(ImageBuffer reference)
        {
            if (reference.Format != PixelFormat.YF)
                throw new ArgumentException("buffer must be YF");
            int width = reference.Width;
            // x & (x - 1) is zero only for powers of two: 8 & 7 = 0, but 12 & 11 = 8.
            if (width != reference.Height || width <= 0 || (width & (width - 1)) != 0)
                throw new ArgumentException("buffer must be square size with a power of two side");
            // order is log2 of the side, so width 256 gives order 8.
            int order = 0;
            while ((1 << order) < width) order++;

            FFT2DSpec_C_32fc* spec;
            // With NODIV_BY_ANY neither direction is scaled, so the magnitudes and limit below are
            // unnormalised.
            IppStatus status = Module1.ippiFFTInitAlloc_C_32fc(&spec, order, order, ippi.IPP_FFT_NODIV_BY_ANY, IppHintAlgorithm.ippAlgHintAccurate);
            if (status != IppStatus.ippStsNoErr)
                throw new InvalidOperationException(new string(core.ippGetStatusString(status)));
            int bufSize;
            Module1.ippiFFTGetBufSize_C_32fc(spec, &bufSize);
            fftBuffer = (byte*)Module1.AllocateNative((uint)bufSize);
            fftSpec = spec;

            // Each row is twice the side in floats because every complex value takes two floats,
            // re and im.
            calcBuffer = new ImageBuffer(width * 2, width, PixelFormat.YF);
            spectrumBuffer = new ImageBuffer(width * 2, width, PixelFormat.YF);

            byte* src = (byte*)reference.Pointer.ToPointer();
            byte* calc = (byte*)calcBuffer.Pointer.ToPointer();
            for (int j = 0; j < width; j++)
            {
                float* s = (float*)(src + (long)j * reference.Pitch);
                Ipp32fc* d = (Ipp32fc*)(calc + (long)j * calcBuffer.Pitch);
                for (int i = 0; i < width; i++)
                {
                    d[i].re = s[i];
                    d[i].im = 0;
                }
            }
            // The forward transform runs in place, so calcBuffer then holds the coefficients, not
            // the image.
            Module1.ippiFFTFwd_CToC_32fc_C1IR((Ipp32fc*)calc, calcBuffer.Pitch, spec, fftBuffer);

            double sum = 0, sum2 = 0;
            int n = 0;
            // Starting at 1 leaves row 0 and column 0 out of the statistics, so n = (width - 1)²;
            // width 64 gives 3969.
            for (int j = 1; j < width; j++)
            {
                Ipp32fc* p = (Ipp32fc*)(calc + (long)j * calcBuffer.Pitch);
                for (int i = 1; i < width; i++)
                {
                    double m = System.Math.Sqrt(p[i].re * p[i].re + p[i].im * p[i].im);
                    sum += m;
                    sum2 += m * m;
                    n++;
                }
            }
            double mean = n > 0 ? sum / n : 0;
            // The variance is taken as E[m²] - mean². Max(0, …) keeps a tiny negative from
            // rounding out of Sqrt.
            double limit = mean + 3 * System.Math.Sqrt(System.Math.Max(0, n > 0 ? sum2 / n - mean * mean : 0));
            byte* spectrum = (byte*)spectrumBuffer.Pointer.ToPointer();
            for (int j = 0; j < width; j++)
            {
                Ipp32fc* p = (Ipp32fc*)(calc + (long)j * calcBuffer.Pitch);
                float* w = (float*)(spectrum + (long)j * spectrumBuffer.Pitch);
                for (int i = 0; i < width; i++)
                {
                    double m = System.Math.Sqrt(p[i].re * p[i].re + p[i].im * p[i].im);
                    // Row 0 and column 0 always keep weight 1, whatever their magnitude.
                    float weight = (i != 0 && j != 0 && m > limit) ? 0f : 1f;
                    // The weight goes into both the re and the im slot, so a per-float multiply
                    // scales the whole complex coefficient.
                    w[2 * i] = weight;
                    w[2 * i + 1] = weight;
                }
            }
        }
    }
}
