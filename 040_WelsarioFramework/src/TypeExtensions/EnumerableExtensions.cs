/*
 * Joins any sequence into one string, formatting each element with "{0}" so that null elements
 * become empty text. A null delimiter throws, and an empty sequence gives an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welsario.Framework.TypeExtensions
{
    public static class EnumerableExtensions
    {
        public static string JoinToString<T>(this IEnumerable<T> _this, string delimiter)
        {
            if (delimiter == null)
                throw new ArgumentNullException("delimiter");
            return string.Join(delimiter, _this.Select(e => string.Format("{0}", e)).ToArray());
        }
    }
}
