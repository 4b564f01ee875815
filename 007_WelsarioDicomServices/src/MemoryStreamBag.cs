/*
 * Keeps reusable memory streams in per-key queues, so callers can take a stream, use it and give
 * it back instead of allocating a new one. GetBag finds or creates the bag for a key in a static
 * dictionary shared by all callers. DequeueStream hands out a queued stream or builds a new one,
 * and EnqueueStream returns it. Disposing a bag disposes its queued streams and makes later calls
 * throw.
 */
using System;
using System.Collections.Generic;
using Welsario.Framework;
using System.IO;
using Welsario.Framework.IO;

namespace Welsario.Dicom.Services
{
    class MemoryStreamBag : IDisposable
    {
        private Queue<Stream> _bag = new Queue<Stream>();
        /// <summary>
        /// Shared by every thread; all access to it in GetBag happens under a lock on the
        /// dictionary itself.
        /// </summary>
        private static Dictionary<String, Welsario.Framework.Tuple<MemoryStreamBag, SlidingTime>> _bagDictionary = new Dictionary<string, Welsario.Framework.Tuple<MemoryStreamBag, SlidingTime>>();

        public static MemoryStreamBag GetBag(string key)
        {
            lock (_bagDictionary)
            {
                Welsario.Framework.Tuple<MemoryStreamBag, SlidingTime> bag;

                if (_bagDictionary.TryGetValue(key, out bag))
                {
                    return bag.Value1;
                }
                else
                {
                    // A missing key gets a new bag paired with a one-second sliding window. The
                    // tracker's last-use time keeps its default value until Notify is called.
                    bag = new Welsario.Framework.Tuple<MemoryStreamBag, SlidingTime>(new MemoryStreamBag(), new SlidingTime(new TimeSpan(0, 0, 1)));
                    _bagDictionary.Add(key, bag);

                    return bag.Value1;
                }
            }
        }

        public Stream DequeueStream(int bufferSize)
        {
            if (_bag == null)
                throw new ObjectDisposedException(GetType().ToString());

            lock (_bag)
            {
                if (_bag.Count > 0)
                {
                    Stream stream = _bag.Dequeue();
                    // Truncating to zero lets the caller write into a reused stream without bytes
                    // left over from its previous use.
                    stream.SetLength(0);
                    return stream;
                }
            }

            // The pool holds about 24 MiB in total: a bufferSize of 65536 gives 25165824 / 65536 =
            // 384 buffers. Because this is integer division, a bufferSize of zero throws
            // DivideByZeroException.
            return new ChunkedMemoryStream(new ByteBufferPool((1024 * 1024 * 24) / bufferSize, bufferSize));
        }

        public void EnqueueStream(Stream stream)
        {
            if (_bag == null)
                throw new ObjectDisposedException(GetType().ToString());

            lock (_bag)
            {
                _bag.Enqueue(stream);
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        ~MemoryStreamBag()
        {
            Dispose(false);
        }
        
        /// <summary>
        /// Disposes each queued stream and ignores any exception it throws. It then sets _bag to
        /// null, so any later call, including a second Dispose, throws ObjectDisposedException.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_bag == null)
                throw new ObjectDisposedException(GetType().ToString());

            lock (_bag)
            {
                while (_bag.Count > 0)
                {
                    Stream s = _bag.Dequeue();

                    try
                    {
                        s.Dispose();
                    }
                    catch
                    {
                    }
                }

                _bag = null;
            }

            if (disposing)
            {
                GC.SuppressFinalize(this);
            }
        }

        internal class SlidingTime
        {
            private TimeSpan itemSlidingExpiration;
            private DateTime timeLastUsed;

            public SlidingTime(TimeSpan slidingExpiration)
            {
                // Windows shorter than one second are rejected.
                if (slidingExpiration.TotalSeconds < 1)
                {
                    throw new ArgumentOutOfRangeException("slidingExpiration");
                }
                itemSlidingExpiration = slidingExpiration;
            }

            internal SlidingTime(TimeSpan slidingExpiration, DateTime originalTimeStamp) : this(slidingExpiration)
            {
                timeLastUsed = originalTimeStamp;
            }

            private static bool CheckSlidingExpiration(DateTime nowDateTime,
                DateTime lastUsed, TimeSpan slidingExpiration)
            {
                DateTime utcNow = nowDateTime.ToUniversalTime();
                // Both times are compared in UTC. With lastUsed at 10:00:00 and a one-second
                // window, this returns true from 10:00:01 on.
                Int64 expiresAtTime = lastUsed.ToUniversalTime().Ticks + slidingExpiration.Ticks;
                return (utcNow.Ticks >= expiresAtTime);
            }

            public bool HasExpired()
            {
                return CheckSlidingExpiration(DateTime.Now, this.timeLastUsed,
                    this.itemSlidingExpiration);
            }

            public void Notify()
            {
                timeLastUsed = DateTime.Now;
            }

            public TimeSpan ItemSlidingExpiration
            {
                get { return itemSlidingExpiration; }
            }

            public DateTime TimeLastUsed
            {
                get { return timeLastUsed; }
            }
        }
    }
}
