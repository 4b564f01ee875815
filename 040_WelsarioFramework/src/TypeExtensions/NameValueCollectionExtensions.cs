/*
 * Copies a NameValueCollection into a Dictionary, using the default string comparer or one the
 * caller supplies. Both public overloads share the private builder, and the comparer overload
 * refuses null.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Welsario.Framework.TypeExtensions
{
	public static class NameValueCollectionExtensions
	{
		public static IDictionary<string, string> ToDictionary(this NameValueCollection collection)
		{
			return toDictionary(collection, null);
		}

		public static IDictionary<string, string> ToDictionary(this NameValueCollection collection, IEqualityComparer<string> equalityComparer)
		{
			if (equalityComparer == null)
			{
				throw new ArgumentNullException("equalityComparer");
			}
			return toDictionary(collection, equalityComparer);
		}

		private static IDictionary<string, string> toDictionary(NameValueCollection collection, IEqualityComparer<string> equalityComparer)
		{
			IDictionary<string, string> dictionary = equalityComparer == null ? new Dictionary<string, string>() : new Dictionary<string, string>(equalityComparer);

			foreach (string key in collection.AllKeys)
			{
				// The indexer returns a key's values joined with commas. Add throws on a null key
				// or when two keys collide under the comparer.
				dictionary.Add(key, collection[key]);
			}

			return dictionary;
		}
	}
}
