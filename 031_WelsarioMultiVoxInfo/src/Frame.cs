using System;
using Welsario.Imaging;

namespace Welsario.MultiVox.Info
{

    /// <summary>
    /// Класс кадра
    /// </summary>
    public class Frame
    {
        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="image">кадр</param>
        public Frame(Welsario.Imaging.Image image)
        {
            m_Image = image;
        }

        Welsario.Imaging.Image m_Image;

        /// <summary>
        /// Размер кадра
        /// </summary>
        public string Size
        {
            get
            {
                // Example: a 512 by 256 frame gives "512 x 256".
                return string.Format("{0} x {1}", m_Image.Width, m_Image.Height);
            }
        }

        /// <summary>
        /// Индекс кадра в серии
        /// </summary>
        public string IndexInSeries
        {
            get
            {
                // FrameIndex is zero-based, so 1 is added. Example: index 0 of 20 gives "1 / 20".
                return string.Format("{0} / {1}", m_Image.FrameIndex + 1, m_Image.Series.Count);
            }
        }

    }
}
