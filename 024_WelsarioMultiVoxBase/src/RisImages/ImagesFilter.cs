using Welsario.MultiVox.Base.DTO;
using Welsario.MultiVox.Base.RisImages.DTO;

namespace Welsario.MultiVox.Base.RisImages
{
    /// <summary>
    /// Получить фильтры на отображение снимков
    /// </summary>
    public enum ImagesFilter
    {
        /// <summary>
        /// Ничего нельзя не брать со всей инфы
        /// </summary>
        None = 0,

        /// <summary>
        /// Включая удаленные снимки.
        /// </summary>
        IncludeRemoved,
    }
}
