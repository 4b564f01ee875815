/*
 * Bulk add and replace helpers for ObservableCollection, which the binders use to copy contents.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Welsario.Framework.States
{
    public static class Extensions
	{
		public static void AddItems<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
			{
			foreach (var item in items)
				collection.Add(item);
			}

		public static void SetItems<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
			{
			// The array makes sure a lazy sequence is read in full before Clear runs. An equal
			// sequence returns early and raises no change events.
			var arr = items.ToArray();
			if (collection.SequenceEqual(arr)) return;
			collection.Clear();
			foreach (var item in arr)
				collection.Add(item);
			}
		}
	}
