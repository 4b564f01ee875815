/*
 * Filters a square single-channel float image in the frequency domain using IPP's 2D complex FFT.
 * The image is copied into the complex calcBuffer, transformed forward in place, scaled
 * coefficient by coefficient from spectrumBuffer, transformed back, and written into the source
 * buffer as scaled real parts. The FFT spec, its work buffer and both image buffers are class
 * state shared by Denoise and FreeResources. Dispose and the finalizer release them through the
 * same path.
 */
using System;
using IPP;
using Welsario.Imaging;

namespace Welsario.Math
{
    public partial class ImageSpectrum : IDisposable
    {
        ImageBuffer spectrumBuffer;
        ImageBuffer calcBuffer;
        /// <summary>
        /// fftSpec being non-null is what FreeResources checks before it releases the work buffer,
        /// both image buffers and the spec.
        /// </summary>
        unsafe void* fftSpec = null;
        unsafe byte* fftBuffer = null;


        ~ImageSpectrum()
        {
            FreeResources();
        }

        private void FreeResources()
        {
            unsafe
            {
                // fftSpec is set to null after release, so a second call finds nothing to free and
                // does nothing.
                if (fftSpec != null)
                {
                    Module1.delete(fftBuffer);

                    if (spectrumBuffer != null)
                        spectrumBuffer.Dispose();
                    if (calcBuffer != null)
                        calcBuffer.Dispose();
                    Module1.ippiFFTFree_C_32fc((FFT2DSpec_C_32fc*)fftSpec);
                    fftSpec = null;
                }
            }
        }


        /// <summary>
        /// Проходит по буферу, применяя к нему фильтр Фурье.
        /// Коэффициенты Фурье-изображения (кроме нулевой строки и нулевого столбца)
        /// умножаются на соответствующие значения спектрального буфера
        /// </summary>
        /// <param name="buffer">буфер изображения</param>
        /// <param name="level">не используется</param>
        unsafe public void Denoise(ImageBuffer buffer, float level)
        {
            if (buffer.Format != PixelFormat.YF)
            {
                throw new ArgumentException("buffer must be YF");
            }
            if (buffer.Width != buffer.Height)
            {
                throw new ArgumentException("buffer must be square size (width == height)");
            }
            // The spectrum holds two floats per image column, so a 256x256 image needs a spectrum
            // 256 high and 512 wide.
            if (buffer.Height == spectrumBuffer.Height && buffer.Width * 2 == spectrumBuffer.Width) {
                int width = buffer.Width;
                int height = buffer.Height;
                int pitch = buffer.Pitch;

                sbyte* pImage = (sbyte*)buffer.Pointer.ToPointer();
                Ipp32fc* pCalcImage = (Ipp32fc*)calcBuffer.Pointer.ToPointer();
                sbyte* pSpecImage = (sbyte*)spectrumBuffer.Pointer.ToPointer();

                int specPitch = spectrumBuffer.Pitch;
                int calcPitch = calcBuffer.Pitch;


                //1.Конвертим в 32fc
                sbyte* pLine = (sbyte*)pImage;
                sbyte* pCalcLine = (sbyte*)pCalcImage;

                int i, j;
                float* pSource;

                // Rows are stepped by each buffer's own pitch in bytes because rows may be padded.
                // Each pixel becomes a complex value with a zero imaginary part.
                for (j = 0; j < height; j++)
                {
                    pSource = (float*)pLine;
                    Ipp32fc* pDest = (Ipp32fc*)pCalcLine;
                    for (i = 0; i < width; i++)
                    {
                        pDest->im = 0;
                        pDest->re = *pSource;
                        pDest++;
                        pSource++;
                    }
                    pLine += pitch;
                    pCalcLine += calcBuffer.Pitch;
                }

                //2.Берём прямое Фурье в calcBuffer
                Module1.ippiFFTFwd_CToC_32fc_C1IR((Ipp32fc*)calcBuffer.Pointer.ToPointer(), calcBuffer.Pitch, (FFT2DSpec_C_32fc*)fftSpec, fftBuffer);

                //3.Без дураков
                pLine = (sbyte*)pCalcImage;
                sbyte* pSpecLine = (sbyte*)pSpecImage;
                for (j = 0; j < height; j++)
                {
                    Ipp32fc* p = (Ipp32fc*)pLine;
                    for (i = 0; i < width; i++)
                    {
                        // Coefficients in row 0 and column 0, which include the (0,0) term, are
                        // left unscaled.
                        if ((i != 0) && (j != 0))
                        {
                            // The complex p sits 8*i bytes into its row, so the factor is read at
                            // the same byte offset in the spectrum row, which is float 2*i. For
                            // example, i = 3 reads float 6.
                            float level2 = *(float*)((sbyte*)p + ((sbyte*)pSpecLine - (sbyte*)pLine));
                            p->re *= level2;
                            p->im *= level2;
                        }
                        p++;
                    }
                    pLine += calcPitch;
                    pSpecLine += specPitch;
                }

                //4.Идём домой (обратное преобразование в calcBuffer)
                Module1.ippiFFTInv_CToC_32fc_C1IR((Ipp32fc*)calcBuffer.Pointer.ToPointer(), calcBuffer.Pitch, (FFT2DSpec_C_32fc*)fftSpec, fftBuffer);

                pLine = (sbyte*)pCalcImage;
                pSpecLine = (sbyte*)pImage;
                float f;


                // The divisor is width squared, which equals the pixel count because width equals
                // height. A 512-wide image uses 1/262144.
                f = (float)(1.0 / (width * width));
                for (j = 0; j < height; j++)
                {
                    pSource = (float*)pSpecLine;
                    Ipp32fc* p = (Ipp32fc*)pLine;
                    for (i = 0; i < width; i++)
                    {
                        *pSource = p->re * f;
                        p++;
                        pSource++;
                    }
                    pLine += calcPitch;
                    pSpecLine += pitch;
                }
            }
            else
            {
                throw new ArgumentException("Size not equal to spectrum buffer");
            }
        }


        /// <summary>
        /// The disposing flag is not read: Dispose and the finalizer take the same release path.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            FreeResources();
        }

        public void Dispose()
        {
            Dispose(true);
            // Resources are already freed here, so the finalizer is suppressed.
            GC.SuppressFinalize(this);
        }
    }
}
