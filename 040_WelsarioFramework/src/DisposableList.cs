using System;
using System.Collections.Generic;

namespace Welsario.Framework
{
	/// <summary>
	/// Disposables gathered to be disposed together, the last added first. After Dispose the
	/// collection is empty and can be filled again.
	/// </summary>
	public class DisposableList : IDisposable
	{
		private readonly List<IDisposable> items = new List<IDisposable>();

		public void Add(IDisposable item)
		{
			if (item != null)
				lock (items)
					items.Add(item);
		}

		public void Dispose()
		{
			IDisposable[] toDispose;
			lock (items)
			{
				toDispose = items.ToArray();
				items.Clear();
			}
			for (int i = toDispose.Length - 1; i >= 0; i--)
				toDispose[i].Dispose();
		}
	}
}
