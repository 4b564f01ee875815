/*
 * Presents a property as a current-item state, reaching the property through a getter and setter
 * and its change event through add and remove actions. The constructor builds one handler of the
 * event's own delegate type and keeps it attached until Dispose, so changes made elsewhere raise
 * this object's events. A write through Item detaches that handler around the setter and then
 * raises the events itself, including ItemChangedEx with the old and new value.
 */
using System;

namespace Welsario.Framework.States
{
    public class PropertyState<TDelegate, TEventArgs, TValue> : ICurrentItemState<TValue>, ICurrentItemState, IDisposable where TEventArgs : EventArgs
	{
		private readonly Func<TValue> getFunc;
		private readonly Action<TValue> setFunc;
		private readonly Action<TDelegate> addHandler;
		private readonly Action<TDelegate> removeHandler;
		private readonly TDelegate tDelegate;

		public PropertyState(Func<TValue> getFunc, Action<TValue> setFunc, Action<TDelegate> addHandler, Action<TDelegate> removeHandler)
			{
			EventHandler<TEventArgs> de = (sender, eventArgs) => OnNext(sender, eventArgs);
			// CreateDelegate binds TDelegate to the Invoke method of an EventHandler<TEventArgs>.
			// TDelegate must therefore take a sender and a TEventArgs; any other signature makes
			// construction throw.
			tDelegate = (TDelegate)(object)Delegate.CreateDelegate(typeof(TDelegate), de, typeof(EventHandler<TEventArgs>).GetMethod("Invoke"));
			this.addHandler = addHandler;
			this.removeHandler = removeHandler;
			this.getFunc = getFunc;
			this.setFunc = setFunc;
			addHandler(tDelegate);
			}

		private void OnNext(object sender, EventArgs args)
			{
			if (ItemChanged != null)
				ItemChanged(this, EventArgs.Empty);
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
			if (ItemObjectChanged != null)
				ItemObjectChanged(this, EventArgs.Empty);
			}

		#region ICurrentItemState<TValue> Members

		public TValue Item
			{
			get { return getFunc(); }
			set
				{
				var ov = getFunc();
				removeHandler(tDelegate);
				setFunc(value);
				addHandler(tDelegate);
				// These events fire even when the new value equals the old one.
				if (ItemChanged != null)
					ItemChanged(this, EventArgs.Empty);
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
				if (ItemChangedEx != null)
					ItemChangedEx(this, ov, getFunc());
				if (ItemObjectChanged != null)
					ItemObjectChanged(this, EventArgs.Empty);
				}
			}

		public event EventHandler ItemChanged;

		public object ItemObject
			{
			get { return Item; }
			set { Item = (TValue)value; }
			}

		public event EventHandler ItemObjectChanged;

		public TValue Value
			{
			get { return Item; }
			set { Item = value; }
			}

		public event EventHandler ValueChanged;

		#endregion

		#region IDisposable Members
		private bool disposed;

		public void Dispose()
			{
			if(!disposed)
				{
				removeHandler(tDelegate);
				disposed = true;
				}
			}

		#endregion

		public event CurrentItemState<TValue>.EventHandlerEx ItemChangedEx;
		}
	}
