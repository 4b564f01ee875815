using System;
using Welsario.Imaging;
using System.Drawing;

namespace Welsario.MultiVox.Base.ImagePresentation.Base
{
    /// <summary>
    /// Cоздатель изображений.
    /// </summary>
    public interface IBitmapCreator
    {
        /// <summary>
        /// Создать изображение заданного размера из снимка
        /// </summary>
        /// <param name="image">Снимок, из которого создается изображение</param>
        /// <param name="destWidth">Ширина изображения</param>
        /// <param name="destHeight">Высота изображения</param>
        /// <returns>Созданное изображение</returns>
        System.Drawing.Image CreateImage(Welsario.Imaging.Image image, Int32 destWidth, Int32 destHeight);
    }
}
