/*
 * Links two collections with current items so that both hold the same items and the same current
 * item. A StateBinder keeps the current items equal. This class copies the whole list from
 * whichever side raised ItemsChanged, by clearing the other side and adding every item. The
 * constructor copies nothing, so the lists agree only after the first change.
 */
using System;

namespace Welsario.Framework.States
{
    public class CollectionsWithCurrentItemBinder<T> : IDisposable
	{
		private readonly ICollectionWithCurrentItem<T> a;
		private readonly ICollectionWithCurrentItem<T> b;
		private readonly StateBinder<T> statesBinder;

		public StateBinder<T> StatesBinder { get { return statesBinder; } }

		public CollectionsWithCurrentItemBinder(ICollectionWithCurrentItem<T> a, ICollectionWithCurrentItem<T> b)
			{
			this.a = a;
			this.b = b;
			statesBinder = new StateBinder<T>(a, b);
			a.ItemsChanged += a_ItemsChanged;
			b.ItemsChanged += b_ItemsChanged;
			}

		private void b_ItemsChanged(object sender, EventArgs e)
			{
			// Detaching the target's handler stops its Clear and its adds from firing that handler
			// and copying back.
			a.ItemsChanged -= a_ItemsChanged;
			a.Clear();
			a.AddItems(b.Items);
			a.ItemsChanged += a_ItemsChanged;
			}

		private void a_ItemsChanged(object sender, EventArgs e)
			{
			b.ItemsChanged -= b_ItemsChanged;
			b.Clear();
			b.AddItems(a.Items);
			b.ItemsChanged += b_ItemsChanged;
			}

		#region IDisposable Members

		public void Dispose()
			{
			a.ItemsChanged -= a_ItemsChanged;
			b.ItemsChanged -= b_ItemsChanged;
			statesBinder.Dispose();
			}
		#endregion
		}
	}
