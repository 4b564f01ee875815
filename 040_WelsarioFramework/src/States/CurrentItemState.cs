using System;
using System.Collections.Generic;

namespace Welsario.Framework.States
{
	/// <summary>
	/// Holds a current item and tells when it changes. Setting an item equal to the current one
	/// changes nothing and raises no event. On a change ItemChanged, ValueChanged, ItemChangedEx
	/// (with the old and new item) and ItemObjectChanged are raised in that order.
	/// </summary>
	public class CurrentItemState<T> : ICurrentItemState<T>
	{
		public delegate void EventHandlerEx(object sender, T oldItem, T newItem);

		private T item;

		public T Item
		{
			get { return item; }
			set
			{
				if (EqualityComparer<T>.Default.Equals(item, value))
					return;
				T oldItem = item;
				item = value;
				OnItemChanged(oldItem, value);
			}
		}

		public T Value
		{
			get { return Item; }
			set { Item = value; }
		}

		public object ItemObject
		{
			get { return Item; }
			set { Item = (T)value; }
		}

		/// <summary>
		/// Called on every change, before the events.
		/// </summary>
		public Action ItemChangedAction { get; set; }

		protected virtual void OnItemChanged(T oldItem, T newItem)
		{
			if (ItemChangedAction != null)
				ItemChangedAction();
			if (ItemChanged != null)
				ItemChanged(this, EventArgs.Empty);
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
			if (ItemChangedEx != null)
				ItemChangedEx(this, oldItem, newItem);
			if (ItemObjectChanged != null)
				ItemObjectChanged(this, EventArgs.Empty);
		}

		public event EventHandler ItemChanged;
		public event EventHandler ValueChanged;
		public event EventHandlerEx ItemChangedEx;
		public event EventHandler ItemObjectChanged;

		public override string ToString()
		{
			return Convert.ToString(item);
		}
	}
}
