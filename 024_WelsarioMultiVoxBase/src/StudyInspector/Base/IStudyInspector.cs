using Welsario.Imaging;

namespace Welsario.MultiVox.Base.StudyInspector.Base
{
    /// <summary>
    /// Maps between studies and the images already loaded for them, in both directions: from
    /// StudyInstanceUID to images, and from an image back to its study.
    /// </summary>
    public interface IStudyInspector
    {
        /// <summary>
        /// Получение всех загруженных изображений по идентификатору исследования
        /// </summary>
        /// <param name="studyInstanceUID">Идентификатор исследования (по исследованию идет закачка изображений)</param>
        /// <returns></returns>
        Image[] GetLoadedImages(string studyInstanceUID);

        /// <summary>
        /// Возвращает идентификатор исследования, для которого было закачено изображение
        /// </summary>
        /// <param name="image">Изображение</param>
        string GetStudyInstanceUID(Image image);
    }
}
