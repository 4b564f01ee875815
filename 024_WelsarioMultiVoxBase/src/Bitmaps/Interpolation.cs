using System;
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.Base.Bitmaps
{
    using Math = System.Math;
    /// <summary>
    /// Interpolation over row-major value fields, where index = x + y * width.
    /// </summary>
    public static class Interpolation
    {
        /// <summary>
        /// Билинейная интерполяция.
        /// Если индекс вне диапазона массива, то возвращается <see cref="null"/>.
        /// </summary>
        /// <param name="field">Массив значений.</param>
        /// <param name="width">Ширина массива.</param>
        /// <param name="height">Высота массива.</param>
        /// <param name="point">Значение индекса.</param>
        /// <returns>Билинейное приближение значения в точке. Или <see cref="null"/>.</returns>
        public static float? Bilinear(float[] field, int width, int height, Vector2 point)
        {
            int left = (int)point.X;
            int down = (int)point.Y;
            // The right and upper neighbours must exist, so the last column and row are rejected
            // as well; a point at exactly x = width-1 gives null.
            if (left < 0 || down < 0 || left >= width-1 || down >= height-1)
            {
                return null;
            }

            float dX = (float)(point.X - left);
            float dY = (float)(point.Y - down);

            // Example: width 4, point (1.5, 2.25) gives downIndex 9, dX 0.5, dY 0.25.
            int downIndex = left + down * width;

            return
                ((field[downIndex] * (1 - dX) + field[downIndex + 1] * dX) * (1 - dY) +
                (field[downIndex + width] * (1 - dX) + field[downIndex + width + 1] * dX) * dY);
        }

        /// <summary>
        /// Билинейная интерполяция фазового поля.
        /// Интерполяция происходит в тригонометрическом пространстве.
        /// Если индекс вне диапазона массива, то возвращается <see cref="null"/>.
        /// </summary>
        /// <param name="field">Массив значений.</param>
        /// <param name="width">Ширина массива.</param>
        /// <param name="height">Высота массива.</param>
        /// <param name="point">Точка индекса.</param>
        /// <param name="nyquist">Частота Найквиста.</param>
        /// <returns>Билинейное приближение значения в точке. Или <see cref="null"/>.</returns>
        public static float? PhaseBilinear(
            float[] field, int width, int height,
            Vector2 point, float nyquist)
        {
            int left = (int)point.X;
            int down = (int)point.Y;
            if (left < 0 || down < 0 || left >= width-1 || down >= height-1)
            {
                return null;
            }

            float dX = (float)(point.X - left);
            float dY = (float)(point.Y - down);

            int downIndex = left + down * width;

            // Values in the range -nyquist..nyquist map to angles -π..π, so values near opposite
            // ends lie next to each other on the circle.
            double
                v00 = field[downIndex] * Math.PI / nyquist,
                v10 = field[downIndex + 1] * Math.PI / nyquist,
                v01 = field[downIndex + width] * Math.PI / nyquist,
                v11 = field[downIndex + width + 1] * Math.PI / nyquist;

            // Averaging cosines and sines rather than raw values keeps a wrap from averaging to
            // zero: +0.9 and -0.9 of nyquist blend to about ±1, not 0.
            double cos =
                (Math.Cos(v00) * (1 - dX) + Math.Cos(v10) * dX) * (1 - dY) +
                (Math.Cos(v01) * (1 - dX) + Math.Cos(v11) * dX) * dY;
            double sin =
                (Math.Sin(v00) * (1 - dX) + Math.Sin(v10) * dX) * (1 - dY) +
                (Math.Sin(v01) * (1 - dX) + Math.Sin(v11) * dX) * dY;

            // The angle is scaled back to the field's units, within -nyquist..nyquist.
            return (float)(Math.Atan2(sin, cos) / Math.PI * nyquist);
        }
    }
}
