using Welsario.Imaging;

namespace Welsario.MultiVox.Base.SeriesSelector.Base
{
    /// <summary>
    /// Интерфейс, по которому собирается список серий для отображения
    /// </summary>
    public interface ISeriesSelector
    {
        /// <summary>
        /// Выбираем серии для отображения
        /// </summary>
        /// <returns>Серии для отображения</returns>
        ImageSeries[] SelectSeries();
    }
}
