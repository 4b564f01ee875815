/*
 * Contract that returns an exam's database images; ImagesFilter decides whether removed images are
 * included.
 */
using Welsario.MultiVox.Base.DTO;
using Welsario.MultiVox.Base.RisImages.DTO;

namespace Welsario.MultiVox.Base.RisImages
{
    public interface IImagesRetrieve
    {
        /// <summary>
        /// Получить список снимков
        /// </summary>
        DBImage[] GetImages(Exam exam, ImagesFilter filter);
    }
}
