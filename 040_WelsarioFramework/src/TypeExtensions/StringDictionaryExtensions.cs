/*
 * Copies a StringDictionary into a new Dictionary; StringDictionary stores its keys in lower case,
 * so the copy has lower-case keys.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace Welsario.Framework.TypeExtensions
{
    public static class StringDictionaryExtensions
    {
        public static IDictionary<string, string> ToDictionary(this StringDictionary dict)
        {
            return dict.OfType<System.Collections.DictionaryEntry>().ToDictionary(el => (string)el.Key, el => (string)el.Value);
        }
    }
}
