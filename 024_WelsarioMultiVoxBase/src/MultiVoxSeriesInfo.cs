/*
 * Attaches extra MultiVox data, currently user rights, to an ImageSeries through AttachedValue,
 * and logs when an instance is finalized.
 */
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.EntLib.Logging;

namespace Welsario.MultiVox.Base
{
    public class MultiVoxSeriesInfo
    {
        public SeriesUserRights Rights;

        /// <summary>
        /// Writes an information log entry when the garbage collector finalizes an instance.
        /// </summary>
        ~MultiVoxSeriesInfo()
        {
            Log.WriteInformation("MultiVoxSeriesInfo collected");
        }

        public static void SetInfo(ImageSeries series, MultiVoxSeriesInfo info)
        {
            AttachedValue.SetValue(series, info);
        }

        public static MultiVoxSeriesInfo GetInfo(ImageSeries series)
        {
            return AttachedValue.GetValue<ImageSeries, MultiVoxSeriesInfo>(series);
        }
    }
}
