/*
 * Holds a process-wide, append-only list of traces, locking the list on every access. Reads walk
 * it newest first and filter by type. GetLast gives the latest trace of a type or null, and Query
 * gives matches newest first, or an empty array.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welsario.MultiVox.Base.Traces
{
    public static class Tracing
    {
        private static List<TraceBase> traces = new List<TraceBase>();

        private static IEnumerable<T> GetTraces<T>() where T : TraceBase
        {
            return traces.Reverse<TraceBase>().OfType<T>();
        }

        public static T GetLast<T>() where T : TraceBase
        {
            lock (traces)
            {
                return GetTraces<T>().FirstOrDefault();
            }
        }

        public static void Push(TraceBase trace)
        {
            lock (traces)
            {
                traces.Add(trace);
            }
        }

        public static T[] Query<T>(Func<T, bool> query) where T : TraceBase
        {
            lock (traces)
            {
                // ToArray runs inside the lock, so the list cannot change while the reversed
                // sequence is enumerated.
                return GetTraces<T>().Where(query).ToArray();
            }
        }
    }
}
