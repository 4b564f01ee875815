/*
 * Keeps a current-image state in step with the frame of whichever layout window the current-window
 * state holds. Each change of current window moves the FrameChanged subscription from the old
 * window to the new one and republishes the new window's frame, or null when there is none.
 */
#region Using Directives

using System;
using Welsario.Framework.States;
using Welsario.Imaging;
using Welsario.Imaging.Windows;

#endregion

namespace Welsario.MultiVox.BaseControllers
{
	public class ActiveWindowToFrameItemState : IDisposable
	{
		private readonly CurrentItemState<Image> currentImage;
		private readonly CurrentItemState<LayoutWnd> currentWindow;

		public ActiveWindowToFrameItemState(
			CurrentItemState<Image> currentImage, CurrentItemState<LayoutWnd> currentWindow)
		{
			this.currentImage = currentImage;
			this.currentWindow = currentWindow;

			currentWindow.ItemChangedEx +=
				new CurrentItemState<LayoutWnd>.EventHandlerEx(currentWindow_ItemChangedEx);
		}

		private void currentWindow_ItemChangedEx(object sender, LayoutWnd oldItem, LayoutWnd newItem)
		{
			if (oldItem != null)
				oldItem.FrameChanged -= new EventHandler(window_FrameChanged);

			if (newItem != null)
			{
				newItem.FrameChanged += new EventHandler(window_FrameChanged);
				// Publish the new window's frame at once, without waiting for its next frame
				// change.
				currentImage.Item = newItem.Frame;
			}
			else
				currentImage.Item = null;
		}
		
		private void window_FrameChanged(object sender, EventArgs e)
		{
			if (currentWindow.Item != null)
				currentImage.Item = currentWindow.Item.Frame;
		}

		#region IDisposable Members

		public void Dispose()
		{
			currentWindow.ItemChangedEx -=
				new CurrentItemState<LayoutWnd>.EventHandlerEx(currentWindow_ItemChangedEx);

			// Only the window that is still current needs detaching, because earlier windows were
			// detached when they stopped being current.
			if (currentWindow.Item != null)
				currentWindow.Item.FrameChanged -= new EventHandler(window_FrameChanged);
		}

		#endregion
	}
}
