using System;
using Welsario.Imaging;
using Welsario.Math.Filters;

namespace Welsario.Math
{
    /// <summary>
    /// Класс пирамиды. Хранит в себе буфера.
    /// </summary>
    public class Pyramid : IDisposable
    {
        ImageBuffer[] buffers;

        /// <summary>
        /// Gaussian pyramid of a YF source with levels buffers: level 0 is source itself, each next
        /// one the 2x2 means of the one before, sides halved rounding up (5x3, 3x2, 2x1, 1x1).
        /// </summary>
        public Pyramid(ImageBuffer source, int levels)
        {
            if (source.Format != PixelFormat.YF)
                throw new Exception("Format must be YF");
            buffers = new ImageBuffer[System.Math.Max(levels, 1)];
            buffers[0] = source;
            for (int i = 1; i < buffers.Length; i++)
            {
                ImageBuffer upper = buffers[i - 1];
                int w = upper.Width, h = upper.Height;
                float[] p = FilterPlanes.Read(upper)[0];
                int lw = (w + 1) / 2, lh = (h + 1) / 2;
                float[] lower = new float[lw * lh];
                for (int y = 0; y < lh; y++)
                    for (int x = 0; x < lw; x++)
                    {
                        int x1 = System.Math.Min(2 * x + 1, w - 1), y1 = System.Math.Min(2 * y + 1, h - 1);
                        lower[y * lw + x] = (p[2 * y * w + 2 * x] + p[2 * y * w + x1] + p[y1 * w + 2 * x] + p[y1 * w + x1]) / 4;
                    }
                buffers[i] = new ImageBuffer(lw, lh, PixelFormat.YF);
                FilterPlanes.Write(new[] { lower }, buffers[i]);
            }
        }

        /// <summary>
        /// Rebuilds the image into dest (YF, source size) from the coarsest level up, adding at
        /// each level i its detail (level minus the next level enlarged) reshaped as
        /// levelKoeffs[i] * M * sign(d) * (|d| / M)^p, M the level's largest |d|: p below 1 lifts
        /// weak details against strong ones. Levels without a coefficient keep gain 1; all gains 1
        /// and p 1 give the source back.
        /// </summary>
        public void ComposePyramid(ImageBuffer dest, float[] levelKoeffs, float p)
        {
            int last = buffers.Length - 1;
            float[] result = FilterPlanes.Read(buffers[last])[0];
            for (int i = last - 1; i >= 0; i--)
            {
                int w = buffers[i].Width, h = buffers[i].Height;
                float[] level = FilterPlanes.Read(buffers[i])[0];
                float[] below = Expand(FilterPlanes.Read(buffers[i + 1])[0], buffers[i + 1].Width, buffers[i + 1].Height, w, h);
                float[] up = Expand(result, buffers[i + 1].Width, buffers[i + 1].Height, w, h);
                float max = 0;
                for (int k = 0; k < level.Length; k++)
                {
                    level[k] -= below[k];
                    max = System.Math.Max(max, System.Math.Abs(level[k]));
                }
                float gain = i < levelKoeffs.Length ? levelKoeffs[i] : 1f;
                for (int k = 0; k < level.Length; k++)
                {
                    float d = level[k];
                    if (max > 0 && d != 0)
                        d = gain * max * System.Math.Sign(d) * (float)System.Math.Pow(System.Math.Abs(d) / max, p);
                    up[k] += d;
                }
                result = up;
            }
            FilterPlanes.Write(new[] { result }, dest);
        }

        /// <summary>
        /// Bilinear enlargement of a w x h plane to width x height (pixel centres aligned).
        /// </summary>
        private static float[] Expand(float[] plane, int w, int h, int width, int height)
        {
            float[] result = new float[width * height];
            for (int y = 0; y < height; y++)
            {
                float sy = System.Math.Min(System.Math.Max((y + 0.5f) * h / height - 0.5f, 0), h - 1);
                int y0 = (int)sy, y1 = System.Math.Min(y0 + 1, h - 1);
                float fy = sy - y0;
                for (int x = 0; x < width; x++)
                {
                    float sx = System.Math.Min(System.Math.Max((x + 0.5f) * w / width - 0.5f, 0), w - 1);
                    int x0 = (int)sx, x1 = System.Math.Min(x0 + 1, w - 1);
                    float fx = sx - x0;
                    result[y * width + x] = (plane[y0 * w + x0] * (1 - fx) + plane[y0 * w + x1] * fx) * (1 - fy)
                        + (plane[y1 * w + x0] * (1 - fx) + plane[y1 * w + x1] * fx) * fy;
                }
            }
            return result;
        }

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
