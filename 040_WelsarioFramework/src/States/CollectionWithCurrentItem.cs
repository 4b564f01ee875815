using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Welsario.Framework.States
{
	/// <summary>
	/// A list of items and a current item. Each change of the list raises ItemsChanged (once per
	/// added item); the current item and its events are those of <see cref="CurrentItemState{T}"/>.
	/// </summary>
	public class CollectionWithCurrentItem<T> : CurrentItemState<T>, ICollectionWithCurrentItem<T>, IEnumerable<T>
	{
		private readonly ObservableCollection<T> collection = new ObservableCollection<T>();

		public CollectionWithCurrentItem()
		{
			collection.CollectionChanged += collection_CollectionChanged;
		}

		public CollectionWithCurrentItem(IEnumerable<T> items)
			: this()
		{
			AddItems(items);
		}

		private void collection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (ItemsChanged != null)
				ItemsChanged(this, EventArgs.Empty);
		}

		public IEnumerable<T> Items
		{
			get { return collection; }
		}

		IEnumerable ICollectionWithCurrentItem.Items
		{
			get { return collection; }
		}

		public int Count
		{
			get { return collection.Count; }
		}

		public event EventHandler ItemsChanged;

		public void AddItem(T item)
		{
			collection.Add(item);
		}

		public void AddItems(IEnumerable<T> items)
		{
			foreach (T item in items)
				collection.Add(item);
		}

		/// <summary>
		/// Replaces all items; ItemsChanged is raised once. Each element is cast to T.
		/// </summary>
		public void SetItems(IEnumerable items)
		{
			collection.CollectionChanged -= collection_CollectionChanged;
			try
			{
				collection.Clear();
				foreach (T item in items)
					collection.Add(item);
			}
			finally
			{
				collection.CollectionChanged += collection_CollectionChanged;
			}
			collection_CollectionChanged(collection, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}

		public void Clear()
		{
			collection.Clear();
		}

		public IEnumerator<T> GetEnumerator()
		{
			return collection.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
