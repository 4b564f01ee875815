using System;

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
            var lastSeriesSave = Tracing.GetLast<SeriesSaveTrace>();
            var requestsSinceLastSeriesSave = Tracing.Query<ImageNumberRequestTrace>(w => (lastSeriesSave == null || lastSeriesSave.DateTime < w.DateTime));
            var trace = new ImageNumberRequestTrace() { ImageNumber = requestsSinceLastSeriesSave.Length + 1 };
            Tracing.Push(trace);
            return trace.ImageNumber;
        }
    }
}
