using System;
using System.Linq;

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
            // Traces come newest first, so the requests before the last save in that order are
            // the ones pushed after it, even when both share a clock tick.
            var query = Tracing.Query<TraceBase>(w => true).TakeWhile(w => !(w is SeriesSaveTrace)).OfType<SeriesNumberRequestTrace>().ToArray();

            var result = new SeriesNumberRequestTrace() { SeriesNumber = query.Length + 1 };
            Tracing.Push(result);
            return result.SeriesNumber;
        }
    }
}
