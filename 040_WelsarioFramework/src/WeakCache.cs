using System;
using System.Collections.Generic;

namespace Welsario.Framework
{
	/// <summary>
	/// A cache that does not keep its values alive: the indexer gives null for a key never set or
	/// whose value has been collected. Entries of collected values are dropped now and then.
	/// </summary>
	public class WeakCache<TKey, TValue> : IDisposable where TValue : class
	{
		private readonly Dictionary<TKey, WeakReference> entries = new Dictionary<TKey, WeakReference>();
		private int setsSincePurge;

		public TValue this[TKey key]
		{
			get
			{
				lock (entries)
				{
					WeakReference reference;
					if (entries.TryGetValue(key, out reference))
						return (TValue)reference.Target;
					return null;
				}
			}
			set
			{
				lock (entries)
				{
					if (value == null)
						entries.Remove(key);
					else
						entries[key] = new WeakReference(value);
					if (++setsSincePurge >= 64)
						Purge();
				}
			}
		}

		private void Purge()
		{
			setsSincePurge = 0;
			var dead = new List<TKey>();
			foreach (var pair in entries)
				if (!pair.Value.IsAlive)
					dead.Add(pair.Key);
			foreach (TKey key in dead)
				entries.Remove(key);
		}

		public void Dispose()
		{
			lock (entries)
				entries.Clear();
		}
	}
}
