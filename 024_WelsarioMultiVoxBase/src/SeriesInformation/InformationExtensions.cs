using Welsario.MultiVox.Info;

namespace Welsario.MultiVox.Base.Extensions
{
    public static class InformationExtensions
    {
        /// <summary>
        /// The info of a new series in the same study: see Utils.SameStudySeriesInfo.
        /// </summary>
        public static Information SameStudySeriesInfo(this Information sourceInfoEx)
        {
            return SeriesInformation.Utils.SameStudySeriesInfo(sourceInfoEx);
        }
    }
}
