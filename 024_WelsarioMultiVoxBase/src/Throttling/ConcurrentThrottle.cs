/*
 * Collects timing samples per key and reports an average per key. PutTime queues samples, capped
 * at maxQueueSize (100 by default). GetMeanValue drains a key's queue once it holds more than
 * meanSize samples and caches the average in currentValues. Between drains, or when a drain comes
 * up short, the cached average is returned, and null if none was ever computed. Dispose can log
 * the cached averages.
 */
using System;
using System.Collections.Concurrent;
using Welsario.EntLib.Logging;

namespace Welsario.MultiVox.Base.Throttling
{
    public class ConcurrentThrottle<T> : IThrottling<T>, IDisposable
    {
        readonly int meanSize;
        readonly int maxQueueSize;
      
        /// <summary>
        /// Last computed average per key; it survives draining and is what Dispose logs.
        /// </summary>
        readonly ConcurrentDictionary<T, TimeSpan> currentValues = new ConcurrentDictionary<T, TimeSpan>();
        /// <summary>
        /// Samples not yet averaged, one queue per key.
        /// </summary>
        readonly ConcurrentDictionary<T, ConcurrentQueue<TimeSpan>> dict = new ConcurrentDictionary<T, ConcurrentQueue<TimeSpan>>();

        public bool StatToLogOnDispose { get; set; }

        public ConcurrentThrottle(int meanSize) : this(meanSize, 100) {}

        public ConcurrentThrottle(int meanSize, int maxQueueSize)
        {
            this.meanSize = meanSize;
            this.maxQueueSize = maxQueueSize;
        }

        public void PutTime(T key, TimeSpan value)
        {
            ConcurrentQueue<TimeSpan> queue;
            if (!this.dict.TryGetValue(key, out queue))
            {
                queue = new ConcurrentQueue<TimeSpan>();
                this.dict[key] = queue;
            }

            // A full queue silently drops new samples until the next GetMeanValue drains it.
            if (queue.Count >= this.maxQueueSize)
            {
                return;
            }

            queue.Enqueue(value);
        }

        public TimeSpan? GetMeanValue(T key)
        {
            ConcurrentQueue<TimeSpan> queue;
            TimeSpan currentValue;

            // Needs strictly more than meanSize samples. With meanSize 5, five queued samples keep
            // returning the cached value, and a sixth triggers a new average.
            if (this.dict.TryGetValue(key, out queue) && queue.Count > this.meanSize)
            {
                var meanValue = GetTimeFromQueue(queue, this.meanSize);
                if (meanValue != null)
                {
                    this.currentValues[key] = meanValue.Value;
                    return meanValue.Value;
                }
            }

            if (this.currentValues.TryGetValue(key, out currentValue))
            {
                return currentValue;
            }

            return null;
        }

        static TimeSpan? GetTimeFromQueue(ConcurrentQueue<TimeSpan> queue, int meanSize)
        {
            double totalMilliseconds = 0.0;
            int count = 0;
            TimeSpan timeSpan;
            // Drains the whole queue, not just meanSize items. Samples of 10, 20 and 30 ms average
            // to 20 ms and leave the queue empty.
            while (queue.TryDequeue(out timeSpan))
            {
                totalMilliseconds += timeSpan.TotalMilliseconds;
                count++;
            }

            // Another thread may have drained the queue after the caller's count check; too few
            // samples then yields null, and the caller falls back to the cached value.
            if (count >= meanSize)
            {
                return TimeSpan.FromMilliseconds(totalMilliseconds / count);
            }

            return null;
        }

        public void Dispose()
        {
            if (StatToLogOnDispose)
            {
                foreach (var item in currentValues)
                {
                    Log.WriteInformation($"Stat {item.Key} : {item.Value.TotalMilliseconds} ms");
                }
            }
        }
    }
}
