/*
 * Round-trip test of a run-length scheme that stores each run as a value followed by its count,
 * both as shorts. It compresses seeded random data, decompresses it and asserts the result equals
 * the input.
 */
using Welsario.Framework.MoreLinq;
using NUnit.Framework;
using System.Collections.Generic;
using System.Linq;

namespace Welsario.MultiVox.BaseControllers.PyramidCompression.Tests
{
    class Rle
    {
        public void RleCompressDecompress(int maxV, int count)
        {
            var rand = new System.Random(0);
            // Seed 0 makes the data reproducible, and values lie in 0 to maxV − 1.
            var src = Enumerable.Range(0, count).Select(w => (short)rand.Next(maxV)).ToArray();
            var dest = RleDecompress(RleCompress(src));
            Assert.IsTrue(src.SequenceEqual(dest));
        }

        [System.Obsolete]
        static short[] RleDecompress(short[] compressed)
        {
            // Batch(2) regroups the flat array into (value, count) pairs, and each pair expands
            // back into count copies.
            return compressed.Batch(2).SelectMany(w => Enumerable.Repeat(w.ElementAt(0), w.ElementAt(1))).ToArray();
        }

        [System.Obsolete]
        static short[] RleCompress(short[] values)
        {
            var dest = new List<short>(values.Length / 2);

            // First throws on an empty array, so the input must hold at least one value.
            var v = values.First();
            short count = 1;
            foreach (var o in values.Skip(1))
            {
                if (o == v)
                {
                    // The run is capped below short.MaxValue so the count fits in a short. At the
                    // cap the pair is emitted, and the current element starts a new run of 1.
                    if (count + 1 < short.MaxValue)
                    {
                        count++;
                    }
                    else
                    {
                        dest.Add(v);
                        dest.Add(count);
                        count = 1;
                    }
                }
                else
                {
                    dest.Add(v);
                    dest.Add(count);
                    v = o;
                    count = 1;
                }
            }

            dest.Add(v);
            dest.Add(count);

            return dest.ToArray();
        }
    }
}
