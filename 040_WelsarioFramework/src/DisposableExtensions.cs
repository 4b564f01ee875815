using System;

namespace Welsario.Framework
{
	public static class DisposableExtensions
	{
		/// <summary>
		/// Registers item in list, to be disposed with it, and returns item.
		/// </summary>
		public static T To<T>(this T item, DisposableList list) where T : IDisposable
		{
			list.Add(item);
			return item;
		}
	}
}
