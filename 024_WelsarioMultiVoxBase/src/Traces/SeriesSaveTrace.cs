/*
 * Trace marking a saved series; series and image numbering restarts after the latest one.
 */
using System;
namespace Welsario.MultiVox.Base.Traces
{
    public class SeriesSaveTrace : TraceBase
    {
        public Guid SeriesGuid { get; set; }

        public Guid ExamGuid { get; set; }
    }
}
