using System;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

using Num = System.Int32;
using Str = System.String;
using Txt = System.String;
using Lng = System.Int64;
using Flt = System.Single;
using Dbl = System.Double;
using Chr = System.Char;
using Byt = System.Byte;
using Bool = System.Boolean;

using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.Windows.Controls;
using Welsario.MultiVox.Base;
using Welsario.Windows.Controls.Layout;
using Welsario.MultiVox.Dialogs;

using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Элемент, который самостоятельно работает с картинкой ключа, отображая ее в кадре
    /// </summary>
    public class KeyElement : IDisposable
    {
        KeyFrameController controller;
        IImageSeriesContainer window;

        /// <summary>
        /// One shared bitmap for every element. Dispose does not free it.
        /// </summary>
        static Bitmap keyElementBitmap = Properties.Resources.Image_Key;

        Image image;

        /// <summary>
        /// Текущий фрейм
        /// </summary>
        public Image Image
        {
            get { return image; }
            // The handler moves from the old frame to the new one, so only the frame currently
            // shown can trigger a repaint.
            private set
            {
                if (image != null)
                    image.FrameDbInfoChanged -= image_FrameDbInfoChanged;

                image = value;

                if (image != null)
                    image.FrameDbInfoChanged += image_FrameDbInfoChanged;
            }
        }

        void image_FrameDbInfoChanged(object sender, EventArgs e)
        {
            // The frame's change can be raised off the UI thread, so the invalidate is posted to
            // the main context.
            MultiVoxInstance.MainContext.Post(a => window.Invalidate(), null);
        }

        /// <summary>
        /// Конструктор - указывают на IImageSeriesContainer window - контроллер открытового окна
        /// </summary>
        /// <param name="controller"> KeyFrameController Текущий контроллер.</param>
        /// <param name="window">IImageSeriesContainer setter - окно.</param>
        public KeyElement(KeyFrameController controller, IImageSeriesContainer window)
        {
            this.window = window;
            this.controller = controller;

            // Image stays null until the first FrameChanged. The frame already shown at
            // construction is not tracked until then.
            window.FrameChanged += window_FrameChanged;

            if (window is IPaintWindowOverlays)
                (window as IPaintWindowOverlays).PaintWindowOverlays += KeyFrameController_PaintWindowOverlays;
        }
        
        /// <summary>
        /// Обработка событий отображения к кадра в элементе, указанном в window
        /// Текущий кадр является тем же Image, который принадлежит IFrameSeriesContainer window (Image = window.Frame)
        /// В случае переключения на другой кадр сменяет ключ / бесключевые окна
        /// </summary>
        void window_FrameChanged(object sender, EventArgs e)
        {
            Image = window.Frame;
        }

        
        /// <summary>
        /// Обработка событий отображения для IPaintWindowOverlays window 
        /// window - это конкретная реализация Контроллироемого окна, моэет быть VCW
        /// В случае, если кадр имеет FrameDbInfo и тег KeyImage, вызывается метод DrawKey(Graphics G) для отображения ключа
        /// </summary>
        void KeyFrameController_PaintWindowOverlays(object sender, PaintEventArgs e)
        {
            // Reads window.Frame directly rather than Image, so the icon reflects the current
            // frame even before the first FrameChanged.
            if (window.Frame != null && window.Frame.FrameDbInfo != null && window.Frame.FrameDbInfo.GetAttribute("KeyImage") != String.Empty)
                DrawKey(e.Graphics);
        }
        

        /// <summary>
        /// Отображение ключа: 
        /// Полный размер окна IImage окна window исключительно, который выступает в качестве графического холста, состоит из точек
        /// RectangleF.Inflate(точка -10, точка -10) (сужение на размер пиктограммы ключа)
        /// И сдвиг на левую крайнюю и нижнюю крайние граници рамки окна IImage окна window 
        /// и вывод пиктограммы ключа (Graphics.DrawImage - масштабированная версия указанного Image в определенном месте).
        /// </summary>
        void DrawKey(Graphics graphics)
        {
            RectangleF rect = new RectangleF(PointF.Empty, window.Size);
            // Leaves a 10-pixel margin. In a 512x512 window the bitmap's bottom-right corner lands
            // at (502, 502).
            rect.Inflate(-10f, -10f);

            //отрисовка иконки ключа в нужном углу
            graphics.DrawImage(keyElementBitmap, 
                new PointF(rect.Right - keyElementBitmap.Width, rect.Bottom - keyElementBitmap.Height));
        }

        #region ============ IDisposable Members ===========

        /// <summary>
        /// Освобождение Ключевого кадра :  
        /// снятие регистрации событий отображения окон window IFrameSeriesContainer или IPaintWindowOverlays для 
        /// всех конкретных кадров масштабированного окна, которые выступают в качетве графического холста
        /// </summary>
        public void Dispose()
        {
            // Detaches from the window and from the current Image, so the frame no longer keeps
            // this element reachable.
            window.FrameChanged -= window_FrameChanged;   

            Image = null;

            if (window is IPaintWindowOverlays)
                (window as IPaintWindowOverlays).PaintWindowOverlays -= KeyFrameController_PaintWindowOverlays;
        }
        #endregion
    }
}
