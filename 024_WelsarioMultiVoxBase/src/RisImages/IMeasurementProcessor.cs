using System;

namespace Welsario.MultiVox.Base.RisImages
{
    /// <summary>
    /// Gets the thumbnail of, or deletes, the measurement bound to this processor.
    /// </summary>
    public interface IMeasurementProcessor
    {
        /// <summary>
        /// Получить превьюшку для рентгенограммы
        /// </summary>
        /// <returns></returns>
        Byte[] GetMeasurementThumbnail();

        /// <summary>
        /// Удалить рентгенограмму
        /// </summary>
        void DeleteMeasurement();
    }
}
