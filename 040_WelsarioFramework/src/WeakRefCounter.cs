using System.Runtime.CompilerServices;

namespace Welsario.Framework
{
	/// <summary>
	/// Counts users of objects without keeping the objects alive.
	/// </summary>
	public class WeakRefCounter
	{
		private class Counter
		{
			public int Value;
		}

		private readonly ConditionalWeakTable<object, Counter> counters = new ConditionalWeakTable<object, Counter>();

		/// <summary>
		/// Returns the new count.
		/// </summary>
		public int Increment(object obj)
		{
			lock (counters)
				return ++counters.GetOrCreateValue(obj).Value;
		}

		/// <summary>
		/// Returns the count left; 0 when the last user is gone (also for an object never counted).
		/// </summary>
		public int Decrement(object obj)
		{
			lock (counters)
			{
				Counter counter;
				if (!counters.TryGetValue(obj, out counter))
					return 0;
				if (counter.Value > 0)
					counter.Value--;
				if (counter.Value == 0)
					counters.Remove(obj);
				return counter.Value;
			}
		}
	}
}
