/*
 * Contract that returns an array of Measurement records through a single call that takes no
 * parameters.
 */
using Welsario.MultiVox.Base.DTO;
using Welsario.MultiVox.Base.RisImages.DTO;

namespace Welsario.MultiVox.Base.RisImages
{
    public interface IMeasurementsRetrieve
    {
        /// <summary>
        /// Получить список измерений
        /// </summary>
        Measurement[] GetMeasurements();
    }
}
