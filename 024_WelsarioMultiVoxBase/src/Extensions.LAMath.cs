using System;
using System.Collections.Generic;
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.Base
{
    /// <summary>
    /// Sequence and conversion helpers that the shape math reads through Welsario.MultiVox.Base.
    /// </summary>
    public static class LAMathSequenceExtensions
    {
        /// <summary>
        /// selector(previous, current) for each element after the first; nothing for fewer than
        /// two elements.
        /// </summary>
        public static IEnumerable<TResult> SelectWithPrevious<T, TResult>(this IEnumerable<T> source, Func<T, T, TResult> selector)
        {
            using (var e = source.GetEnumerator())
            {
                if (!e.MoveNext())
                    yield break;
                T previous = e.Current;
                while (e.MoveNext())
                {
                    yield return selector(previous, e.Current);
                    previous = e.Current;
                }
            }
        }

        /// <summary>The first three values as X, Y and Z.</summary>
        public static Vector3 ToLAVector3(this double[] values)
        {
            return new Vector3(values[0], values[1], values[2]);
        }
    }
}
