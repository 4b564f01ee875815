using System;
using System.Linq;
using Welsario.MultiVox.Base.Models;
using Welsario.Imaging.Windows;
using System.Windows.Forms;

namespace Welsario.MultiVox.Base.Controllers
{
    /// <summary>
    /// Контроллер обрабатывает события от колёсика мыши, и переключает шаги времени исследования.
    /// </summary>
    public class MouseWheelTimeStepBinder: IDisposable
    {
        /// <summary>
        /// Хранилище управления шагами времени исследования
        /// </summary>
        private readonly ITimeStepsContainer timeStepContainer;

        /// <summary>
        /// Окно представления в котором следует обработать события от колёсика
        /// </summary>
        private readonly LayoutWnd window;

        /// <summary>
        /// Инициализирует контроллер.
        /// </summary>
        /// <param name="timeStepContainer">Хранилище управления шагами послед. доступа</param>
        /// <param name="window">Окно в котором следует обрабатывать события колёсика.</param>
        public MouseWheelTimeStepBinder(ITimeStepsContainer timeStepContainer, LayoutWnd window)
        {
            this.timeStepContainer = timeStepContainer;
            this.window = window;
            window.MouseWheel += window_MouseWheel;
        }

        /// <summary>
        /// Обрабатывает изменение дельты колёсика мыши, переключая шаги отображаемого исследования.
        /// </summary>
        private void window_MouseWheel(object sender, MouseEventArgs e)
        {
            // One wheel notch is 120, so scrolling forward by one notch goes back one time step,
            // e.g. Delta 240 gives -2.
            var delta = -e.Delta / 120;
            var value = timeStepContainer.TimeStep + delta;

            if (timeStepContainer.TimeSteps.Length == 0)
                return;

            // The result is clamped to 0 through Length-1; with 5 steps, a value of 7 becomes 4.
            timeStepContainer.TimeStep = System.Math.Max(0, System.Math.Min(value, timeStepContainer.TimeSteps.Length - 1));
        }

        /// <summary>
        /// Освобождает ресурсы.
        /// </summary>
        public void Dispose()
        {
            window.MouseWheel -= window_MouseWheel;
        }
    }
}
