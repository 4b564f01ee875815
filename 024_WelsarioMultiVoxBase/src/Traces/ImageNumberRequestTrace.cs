using System;
using System.Linq;

namespace Welsario.MultiVox.Base.Traces
{
    public class ImageNumberRequestTrace : TraceBase
    {
        public int ImageNumber { get; set; }

        /// <summary>
        /// Numbers images from 1 again after each series save, counting only requests made since
        /// that save.
        /// </summary>
        public static int RequestImageNumber()
        {
            // Traces come newest first, so the requests before the last save in that order are
            // the ones pushed after it, even when both share a clock tick.
            var requestsSinceLastSeriesSave = Tracing.Query<TraceBase>(w => true).TakeWhile(w => !(w is SeriesSaveTrace)).OfType<ImageNumberRequestTrace>().ToArray();
            var trace = new ImageNumberRequestTrace() { ImageNumber = requestsSinceLastSeriesSave.Length + 1 };
            Tracing.Push(trace);
            return trace.ImageNumber;
        }
    }
}
