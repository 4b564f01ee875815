/*
 * Keeps the current items of two states equal in both directions, writing a change on either side
 * to the other. Each handler detaches the opposite handler while it writes, so the write does not
 * bounce back. Nothing is copied at bind time.
 */
using System;

namespace Welsario.Framework.States
{
    public class StateBinder<TValue> : IDisposable
	{
		private readonly ICurrentItemState<TValue> a;
		private readonly ICurrentItemState<TValue> b;

		public StateBinder(ICurrentItemState<TValue> a, ICurrentItemState<TValue> b)
			{
			this.a = a;
			this.b = b;
			a.ItemChanged += a_ItemChanged;
			b.ItemChanged += b_ItemChanged;
			}

		private void b_ItemChanged(object sender, EventArgs args)
			{
			a.ItemChanged -= a_ItemChanged;
			a.Item = b.Item;
			a.ItemChanged += a_ItemChanged;
			}

		private void a_ItemChanged(object sender, EventArgs args)
			{
			b.ItemChanged -= b_ItemChanged;
			b.Item = a.Item;
			b.ItemChanged += b_ItemChanged;
			}

		public void Dispose()
			{
			a.ItemChanged -= a_ItemChanged;
			b.ItemChanged -= b_ItemChanged;
			}
		}
    }
