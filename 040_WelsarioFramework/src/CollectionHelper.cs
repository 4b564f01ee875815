using System.Collections.Generic;
using System.Linq;

namespace Welsario.Framework
{
    public static class CollectionHelper
    {
        /// <summary>
        /// True when both sequences hold equal elements in the same order, or both are null.
        /// </summary>
        public static bool ValueEquals<T>(this IEnumerable<T> first, IEnumerable<T> second)
        {
            if (ReferenceEquals(first, second))
                return true;
            if (first == null || second == null)
                return false;
            return first.SequenceEqual(second);
        }
    }
}
