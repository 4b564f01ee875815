using System;
using System.Collections.Generic;

namespace Welsario.Framework.MoreLinq
{
	public static class MoreEnumerable
	{
		/// <summary>
		/// Runs action on each element, in order.
		/// </summary>
		public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
		{
			foreach (T item in source)
				action(item);
		}

		/// <summary>
		/// Cuts the sequence into lists of size elements; the last may be shorter.
		/// </summary>
		public static IEnumerable<IEnumerable<T>> Batch<T>(this IEnumerable<T> source, int size)
		{
			if (size <= 0)
				throw new ArgumentOutOfRangeException("size");
			var bucket = new List<T>(size);
			foreach (T item in source)
			{
				bucket.Add(item);
				if (bucket.Count == size)
				{
					yield return bucket;
					bucket = new List<T>(size);
				}
			}
			if (bucket.Count > 0)
				yield return bucket;
		}

		/// <summary>
		/// The running sums: a, a+b, a+b+c, ...
		/// </summary>
		public static IEnumerable<double> CumulativeSequence(this IEnumerable<double> source)
		{
			double sum = 0;
			foreach (double item in source)
			{
				sum += item;
				yield return sum;
			}
		}
	}
}
