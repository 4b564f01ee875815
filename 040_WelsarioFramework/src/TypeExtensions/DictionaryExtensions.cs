using System.Collections.Generic;

namespace Welsario.Framework.TypeExtensions
{
    public static class DictionaryExtensions
    {
        public static IDictionary<TK, TV> ToDictionary<TK,TV>(this IEnumerable<KeyValuePair<TK, TV>> kvps)
        {
            // A duplicate key throws ArgumentException; the default comparer is always used.
            var ret = new Dictionary<TK, TV>();
            foreach (var kvp in kvps)
                ret.Add(kvp.Key, kvp.Value);
            return ret;
        }

        /// <summary>
        /// Add a key/value pair to the dictionary and return a reference to the
        /// dictionary.
        /// </summary>
        /// <remarks>This method is used to simplify making initialization asts
        /// with dictionaries, so that you can incrementally append more elements.</remarks>
        /// <example>
        /// 	return new Dictionary<string, string>()
        ///         .AddFluent("Hello", "world!")
        ///          .AddFluent("Bienvenido", "Mundo!")
        ///         .AddFluent("Åkilfjäsdsf", "ervifjzjkakkk! :D");
        /// </example>
        /// <typeparam name="TK">The type of the dictionary keys.</typeparam>
        /// <typeparam name="TV">The type of the dictionary values</typeparam>
        /// <param name="dict">The this.</param>
        /// <param name="key">The key to add.</param>
        /// <param name="value">The value to add.</param>
        /// <returns>Itself, so that fluent extension methods can keep going.</returns>
        public static IDictionary<TK, TV> AddFluent<TK, TV>(this IDictionary<TK, TV> dict,
                                                            TK key,
                                                            TV value)
        {
            // Throws on a duplicate key, like Add.
            dict.Add(key, value);
            return dict;
        }
    }
}
