using System;

namespace Welsario.MultiVox.Base.Traces
{
    public class SeriesNumberRequestTrace : TraceBase
    {
        public int SeriesNumber { get; set; }

        /// <summary>
        /// Numbers series from 1 again after each series save, e.g. the third request since the
        /// last save gets 3.
        /// </summary>
        public static int RequestSeriesNumber()
        {
            var lastSave = Tracing.GetLast<SeriesSaveTrace>();
            // A request with the same timestamp as the save does not count.
            var query = Tracing.Query<SeriesNumberRequestTrace>(w => lastSave == null || lastSave.DateTime < w.DateTime);

            var result = new SeriesNumberRequestTrace() { SeriesNumber = query.Length + 1 };
            Tracing.Push(result);
            return result.SeriesNumber;
        }
    }
}
