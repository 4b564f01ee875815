using System.Collections.Generic;
using Welsario.Imaging;

namespace Welsario.MultiVox.Base.FolderLoader.Base
{
    /// <summary>
    /// Интерфейс загрузчика данных из папки
    /// </summary>
    public interface IFolderLoader
    {
        /// <summary>
        /// Загрузка данных из папки
        /// </summary>
        /// <param name="folder">Папка из которой следует загрузить данные</param>
        /// <returns>Серии снимков</returns>
        IEnumerable<ImageSeries> LoadFromFolder (string folder);
    }
}
