using System;
using System.Collections;
using System.Collections.Generic;

namespace Welsario.Framework.States
{
	/// <summary>
	/// A list of items with one of them (or none) current.
	/// </summary>
	public interface ICollectionWithCurrentItem : ICurrentItemState
	{
		IEnumerable Items { get; }
		event EventHandler ItemsChanged;

		void SetItems(IEnumerable items);
		void Clear();
	}

	public interface ICollectionWithCurrentItem<T> : ICollectionWithCurrentItem, ICurrentItemState<T>
	{
		new IEnumerable<T> Items { get; }

		void AddItems(IEnumerable<T> items);
	}
}
