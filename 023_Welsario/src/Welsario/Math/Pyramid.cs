using System;
using Welsario.Imaging;

namespace Welsario.Math
{
    /// <summary>
    /// Класс пирамиды. Хранит в себе буфера.
    /// </summary>
    public class Pyramid : IDisposable
    {
        ImageBuffer[] buffers;

        /// <summary>
        /// Returns the stored array itself, so entries placed through it from index 1 up are
        /// disposed by FreePyramid.
        /// </summary>
        public ImageBuffer[] Buffers
        {
            get { return buffers; }
        }

        /// <summary>
        /// Для отображения кадров нужно применять эту функцию - изображение сохраняется в ЦВТ, а отображается ЧБ
        /// </summary>
        /// <param name="buffer">Буфер, который необходимо форматизировать. Должен быть в YF формате</param>
        /// <param name="destMin">минимальное отображаемое значение в ЧВТ. Допустимо: от 0 до 65535</param>
        /// <param name="destMax">максимальное отображаемое значение в ЧВТ. Допустимо: от 0 до 65535</param>
        unsafe public static void ToDynamicRange(ImageBuffer buffer, float destMin, float destMax)
        {
            if (buffer.Format != PixelFormat.YF)
            {
                throw new Exception("Format must be YF");
            }
            sbyte* pSource = (sbyte*)buffer.Pointer.ToPointer();
            int height = buffer.Height;
            int width = buffer.Width;
            int pitch = buffer.Pitch;

            // These start values let the first pixel set both bounds.
            float min = float.MaxValue;
            float max = float.MinValue;
            float* p;
            float tmp;

            sbyte* pLine = (sbyte*)pSource;
            int j, i;

            //поиск минимального и максимального значения в изображении
            for (j = 0; j < height; j++)
            {
                p = (float*)pLine;
                for (i = 0; i < width; i++)
                {
                    tmp = *p;
                    if (tmp < min)
                        min = tmp;
                    if (tmp > max)
                        max = tmp;
                    p++;
                }
                pLine += pitch;
            }

            /*Линейно пересчитываем значения изображения:
             минимальное значение фиксируется в destMin, максимальное в destMax*/

            if (max != min)
            {
                pLine = (sbyte*)pSource;
                float range = (float)(destMax - destMin);
                float curr;
                for (j = 0; j < height; j++)
                {
                    p = (float*)pLine;
                    double m2m = max - min;
                    for (i = 0; i < width; i++)
                    {
                        // Maps min to destMin and max to destMax. With min 10, max 30 and a target
                        // of 0..255, a pixel of 20 becomes 127.5. A destMax below destMin inverts
                        // the image.
                        curr = *p;
                        *p = (float)((curr - min) * range / m2m + destMin);

                        p++;
                    }
                    pLine += pitch;
                }
            }
        }


        /// <summary>
        /// Метод для освобождения ресурсов, выделенных под буфера
        /// </summary>
        private void FreePyramid()
        {
            // Null entries are skipped, so a partly filled array can still be freed.
            for (int i = 1; i < buffers.Length; i++)
            {
                if (buffers[i] != null)
                    buffers[i].Dispose();
            }
            //в 0-ом индексе хранится исходное изображение, поэтому оно не освобождается, а массив обнуляется
            buffers = null;
        }

        ~Pyramid()
        {
            // buffers is null after the first free, so Dispose and the finalizer never free twice.
            if (buffers != null)
                FreePyramid();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (buffers != null)
                FreePyramid();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

       
    }
}
