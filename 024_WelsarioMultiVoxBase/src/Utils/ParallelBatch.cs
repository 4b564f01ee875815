/*
 * Runs a job once per parameter, each on its own new thread, keeping at most maxThreads running at
 * once. Every 100 ms a polling pass retires stopped threads and starts unstarted ones while there
 * is room. The loop ends once its running count falls to zero.
 */
using System;
using System.Threading;

namespace Welsario.MultiVox.Base.Utils
{
    public static class ParallelBatch<T>
    {
        public delegate void Job(T state);

        static void _Thread(object state)
        {
            var args = (object[])state;
            ((Job)args[1])((T)args[0]);
        }

        public static void ParallelExec(T[] jobParameters, Job job, int maxThreads)
        {
            if (maxThreads <= 0)
            {
                throw new ArgumentException("MaxThreads must be > 0");
            }

            // One unstarted thread per parameter; thread i always gets parameter i.
            var threads = new Thread[jobParameters.Length];
            for (int i = 0; i < threads.Length; i++)
            {
                threads[i] = new Thread(new ParameterizedThreadStart(_Thread));
            }

            int running = 0;
            do
            {
                for (int i = 0; i < threads.Length; i++)
                {
                    if (threads[i] == null)
                    {
                        continue;
                    }

                    // Only threads that are fully Stopped are retired. A null slot means the
                    // thread is already finished and counted down.
                    if (threads[i].ThreadState == ThreadState.Stopped)
                    {
                        threads[i] = null;
                        running--;
                    }

                    // With 5 parameters and maxThreads 2, the first pass starts threads 0 and 1,
                    // and later passes start the rest as slots free up.
                    if (running < maxThreads && threads[i] != null && threads[i].ThreadState == ThreadState.Unstarted)
                    {
                        // The parameter and the job travel packed as an object array, which
                        // _Thread unpacks in the same order.
                        threads[i].Start(new object[] { jobParameters[i], job });
                        running++;
                    }
                }

                Thread.Sleep(100);
            }
            while (running > 0);
        }
    }
}
