using Welsario.Imaging;

namespace Welsario.MultiVox.Base.EVAExpert.StateResolvers
{
    /// <summary>
    /// Интерфейс для определения родства двух снимков (снимки одной стадии и типа, так чтобы можно было работать с разницами)
    /// </summary>
    public interface IRelatedImages
    {
        /// <summary>
        /// Метод определения родства снимков
        /// </summary>
        /// <param name="image1">Снимок 1</param>
        /// <param name="image2">Снимок 2</param>
        /// <returns>Если true, то снимки родственны друг другу</returns>
        bool IsRelated(Image image1, Image image2);
    }
}
