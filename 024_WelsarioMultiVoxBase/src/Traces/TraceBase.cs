/*
 * Base for trace entries, stamped with local time when constructed.
 */
using System;

namespace Welsario.MultiVox.Base.Traces
{
    public class TraceBase
    {
        public TraceBase()
        {
            DateTime = DateTime.Now;
        }

        public DateTime DateTime { get; private set; }
    }
}
