/*
 * Mirrors a layout window's activation into a shared current-item state: the state takes the given
 * item whenever the window is active. It is cleared when the window deactivates or this object is
 * disposed, but only while it still holds this item.
 */
#region Using Directives

using System;
using Welsario.Framework.States;
using Welsario.Imaging.Windows;

#endregion

namespace Welsario.MultiVox.BaseControllers
{
	public class ActiveWindowToCurrentItemState<T>: IDisposable
		where T: class
	{
		private readonly CurrentItemState<T> state;
		private readonly T item;
		private readonly LayoutWnd window;

		public ActiveWindowToCurrentItemState(
			CurrentItemState<T> state, T item, LayoutWnd window)
		{
			this.state = state;
			this.window = window;
			this.item = item;

			if (window.Active)
				state.Item = item;

			window.ActiveChanged += new EventHandler(window_ActiveChanged);
		}

		private void window_ActiveChanged(object sender, EventArgs e)
		{
			// Clears only if this item is still current, so an item that another window has
			// already set stays in place.
			if (state.Item == item && !window.Active)
				state.Item = null;

			if (window.Active)
				state.Item = item;
		}

		#region IDisposable Members

		public void Dispose()
		{
			window.ActiveChanged -= new EventHandler(window_ActiveChanged);
			if (state.Item == item)
				state.Item = null;
		}

		#endregion
	}
}
