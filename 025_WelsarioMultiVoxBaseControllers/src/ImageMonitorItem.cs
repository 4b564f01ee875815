using System;

using Num = System.Int32;
using Str = System.String;
using Txt = System.String;
using Lng = System.Int64;
using Flt = System.Single;
using Dbl = System.Double;
using Chr = System.Char;
using Byt = System.Byte;
using Bool = System.Boolean;

using Welsario.Drawing;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Fitting;
using Welsario.Imaging.Base.AutomaticProtocol;
using Welsario.MultiVox.Dialogs;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Абстрактный класс для наблюдателей за окнами с изображениями - 
    /// отслеживает смену текущего фрейма в окне
    /// </summary>
    public abstract class ImageMonitorItem : IDisposable
    {
        ImageWnd window;
        Image currentFrame;

        /// <summary>
        /// Проверка на изменение текущего фрейма
        /// </summary>
        /// <param name="oldFrame"></param>
        /// <param name="newFrame"></param>
        public abstract void CurrentFrameChanged(Image oldFrame, Image newFrame);

        /// <summary>
        /// Текущий фрейм в ImageWnd window
        /// </summary>
        public Image CurrentFrame
        {
            get { return currentFrame; }
            // Every assignment raises CurrentFrameChanged, even when the frame is the same object.
            private set
            {
                Image oldFrame = currentFrame;
                currentFrame = value;
                CurrentFrameChanged(oldFrame, currentFrame);
            }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="window"></param>
        public ImageMonitorItem(ImageWnd window)
        {
            this.window = window;

            // The handler is attached before the initial assignment, so a subclass is told about
            // the first frame through the same path as later changes.
            window.FrameChanged += window_FrameChanged;

            // This calls the abstract CurrentFrameChanged from the base constructor, before the
            // derived constructor body has run. Overrides must not depend on fields that the
            // derived constructor sets.
            CurrentFrame = window.Frame;
        }

        /// <summary>
        /// Событие смены фрейма в окне ImageWnd window
        /// </summary>
        void window_FrameChanged(object sender, EventArgs e)
        {
            CurrentFrame = window.Frame;
        }

        #region IDisposable Members

        /// <summary>
        /// Освобождение ресурсов контроллера
        /// </summary>
        public void Dispose()
        {
            // Subclasses get a final change to null before the window handler is removed.
            CurrentFrame = null;

            window.FrameChanged -= window_FrameChanged;
        }

        #endregion
    }
}
