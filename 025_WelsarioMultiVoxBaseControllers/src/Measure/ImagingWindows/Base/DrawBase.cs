using System.Drawing;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Measure.Base;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base
{
    /// <summary>
    /// Базовый класс для отрисовщиков
    /// </summary>
    /// <typeparam name="T">тип измерений</typeparam>
    public abstract class DrawBase<T> : IDraw<T>, IRawDraw
        where T : IMeasurement
    {
        /// <summary>
        /// нарисовать измерение <paramref name="measurement"/> на графике <paramref name="graphics"/> с преобразованием <paramref name="metricToClient"/>
        /// </summary>
        /// <param name="graphics">поверхность для рисования</param>
        /// <param name="metricToClient">преобразование координат из метрических в клиентские</param>
        /// <param name="measurement">рисуемое измерение</param>
        protected abstract void Draw(Graphics graphics, Matrix2D metricToClient, T measurement);

        /// <summary>
        /// Untyped entry point; throws InvalidCastException if the measurement is not a T.
        /// </summary>
        public void Draw(Graphics graphics, Matrix2D metricToClient, IMeasurement measurement)
        {
            Draw(graphics, metricToClient, (T)measurement);
        }
    }
}
