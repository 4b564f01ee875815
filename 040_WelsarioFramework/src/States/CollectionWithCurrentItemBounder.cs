/*
 * Wraps an ObservableCollection and a separate current-item state so they can be treated as one
 * collection with a current item. The constructor subscribes to both. The handlers then re-raise
 * each notification with this wrapper as the sender: collection changes become ItemsChanged, and
 * state changes become ItemChanged and ItemObjectChanged. Item, Value and ItemObject read and
 * write straight through to the wrapped state. Dispose removes the three subscriptions; until it
 * runs, the collection and the state hold this wrapper through their event lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Welsario.Framework.States
{
	public class CollectionWithCurrentItemBounder<T> : ICollectionWithCurrentItem<T>, ICurrentItemState<T>, ICurrentItemState, ICollectionWithCurrentItem, IDisposable
	{
		private readonly ObservableCollection<T> collection;
		private readonly ICurrentItemState<T> currentState;
		public ObservableCollection<T> Collection { get { return collection; } }
		public ICurrentItemState<T> CurrentState { get { return currentState; } }

		public CollectionWithCurrentItemBounder(ObservableCollection<T> collection, ICurrentItemState<T> currentState)
			{
			this.currentState = currentState;
			this.collection = collection;
			collection.CollectionChanged += collection_CollectionChanged;
			currentState.ItemChanged += currentState_ItemChanged;
			currentState.ItemObjectChanged += currentState_ItemObjectChanged;
			}

		void currentState_ItemObjectChanged(object sender, EventArgs e)
			{
			if (ItemObjectChanged != null)
				ItemObjectChanged(this, EventArgs.Empty);
			}

		void currentState_ItemChanged(object sender, EventArgs e)
			{
			if (ItemChanged != null)
				ItemChanged(this, EventArgs.Empty);
			}

		private void collection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
			{
			if (ItemsChanged != null)
				ItemsChanged(this, EventArgs.Empty);
			}

		/// <summary>
		/// Items are added one at a time, so ItemsChanged is raised once for each item.
		/// </summary>
		public void AddItems(IEnumerable<T> items)
			{
			foreach (var item in items)
				collection.Add(item);
			}

		/// <summary>
		/// The contents are replaced while the collection handler is detached, so a full
		/// replacement raises no ItemsChanged. The foreach casts each element to T. An element of
		/// another type throws InvalidCastException partway through, which leaves the collection
		/// partly filled and the handler not re-attached.
		/// </summary>
		public void SetItems(IEnumerable items)
			{
			collection.CollectionChanged -= collection_CollectionChanged;
			collection.Clear();
			foreach (T item in items)
				collection.Add(item);
			collection.CollectionChanged += collection_CollectionChanged;
			}

		#region ICollectionWithCurrentItem<T> Members

		public IEnumerable<T> Items
			{
			get { return collection; }
			}

		public T Item
			{
			get { return currentState.Item; }
			set { currentState.Item = value; }
			}

		public event EventHandler ItemChanged;

		IEnumerable ICollectionWithCurrentItem.Items
			{
			get { return collection; }
			}

		public event EventHandler ItemsChanged;

		public void Clear()
			{
			collection.Clear();
			}

		#endregion

		public void Dispose()
			{
			collection.CollectionChanged -= collection_CollectionChanged;
			currentState.ItemChanged -= currentState_ItemChanged;
			currentState.ItemObjectChanged -= currentState_ItemObjectChanged;
			}

		#region ICurrentItemState<T> Members

		public T Value
			{
			get { return Item; }
			set { Item = value; }
			}

		/// <summary>
		/// ValueChanged subscribers are stored in ItemChanged, so they fire whenever the wrapped
		/// state raises ItemChanged.
		/// </summary>
		public event EventHandler ValueChanged
			{
			add { ItemChanged += value; }
			remove { ItemChanged -= value; }
			}

		public object ItemObject
			{
			get { return currentState.ItemObject; }
			set { currentState.ItemObject = value; }
			}

		public event EventHandler ItemObjectChanged;

		#endregion
		}
	}
