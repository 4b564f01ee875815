/*
 * Shows the needed slices in a group of slice windows and keeps them in step through one shared
 * position slider. Registering a window hooks its active, series and mouse-wheel events. Active or
 * series changes point the slider at the first active window, and a series change also recomputes
 * whether the slider is needed. Wheel input steps slice indices, and while the slider thumb is
 * being dragged, active windows report a slice lock.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Welsario.Framework;
using Welsario.Imaging.Base;
using Welsario.Imaging.Store;
using Welsario.Imaging.Windows;
using Welsario.Math.Geometry;
using Welsario.MultiVox.Info;
using Welsario.Windows.Controls;
using System.Windows.Forms;
using Welsario.DrataNix.BaseControllers;

namespace Welsario.MultiVox.BaseControllers
{
	// тут в основном происходит отображение нужных слайсов в окнах и синхронизация
	public class SliceController : GroupController<ISlicesWnd>
	{
		private ImageSeriesPositionSlider positionSlider;

		public bool Needed
		{
			get { return needed; }
			// Raises NeededChanged on every assignment; OnActiveImagesCountChanged assigns only
			// when the value differs.
			private set
			{
				needed = value;

				if (NeededChanged != null)
					NeededChanged(this, EventArgs.Empty);
			}
		}
		private bool needed = true;

		public ImageSeriesPositionSlider PositionSlider
		{
			get { return positionSlider; }
		}


		public event EventHandler NeededChanged;


		public SliceController()
		{
			positionSlider = new ImageSeriesPositionSlider(this);
			positionSlider.Height = 20;
			positionSlider.ThumbMovingChanged += positionSlider_ThumbMovingChanged;
		}

		/// <summary>
		/// Tells each active window to re-query its lock flags, which GetLockFlags answers from the
		/// thumb state.
		/// </summary>
		void positionSlider_ThumbMovingChanged(object sender, EventArgs e)
		{
			foreach (var w in ActiveWindows)
			{
				(w as IControllerWindow).OnLockFlagsChanged();
			}
		}


		protected override void RegisterWindow(ISlicesWnd window)
		{
			window.ActiveChanged += Window_ActiveChanged;
			window.SeriesChanged += Window_SeriesChanged;
			window.MouseWheel += window_MouseWheel;
		}

		/// <summary>
		/// Only active windows get the slice lock, and only while the thumb is moving.
		/// </summary>
		public override ControllerLockType GetLockFlags(IControllerWindow window)
		{
			if (ActiveWindows.Contains(window))
			{
				if (positionSlider.ThumbMoving)
				{
					return ControllerLockType.CONTROLLER_MOVING_LOCK_SLICE;
				}
			}

			return ControllerLockType.CONTROLLER_LOCK_ZERO;
		}

		public void SetPosition(int index)
		{
			foreach (var wnd in ActiveWindows)
			{
				// A window whose range lacks the index is skipped, so windows with fewer slices
				// keep their current slice.
				if (!wnd.SliceIndexRange.Contains(index))
					continue;

				wnd.SliceIndex = index;
			}
		}


		private void window_MouseWheel(object sender, MouseEventArgs e)
		{
			ISlicesWnd wnd = sender as ISlicesWnd;
			if (wnd == null)
				return;

			if (!wnd.Active)
				return;

			// When the slice lock bit is set, the wheel does not scroll.
			if ((ControllerLockFlags(wnd, true) & ControllerLockType.CONTROLLER_LOCK_SLICE) != 0)
				return;

			// Delta is negated, so a forward wheel notch (Delta 120) moves to a lower slice index.
			int diff = -e.Delta;
			// With Ctrl held, only windows under the cursor scroll, whether active or not;
			// otherwise every active window scrolls.
			if ((Control.ModifierKeys & Keys.Control) != 0)
			{
				Point gp = Cursor.Position;
				foreach (var w in Windows)
				{
					Control ce = w as Control;
					Point cp = ce.PointToClient(gp);
					if (ce.ClientRectangle.Contains(cp))
					{
						ByWheelShow(ce as ISlicesWnd, diff);
					}
				}
			}
			else // имитация окна
			{
				foreach (ISlicesWnd w in Windows)
				{
					if (w.Active)
						ByWheelShow(w, diff);
				}
			}
		}

		void ByWheelShow(ISlicesWnd wnd, int count)
		{
			if (wnd.Frame != null)
			{
				// Integer division by 120 gives whole notches: diff 240 adds 2, and diff 60 adds
				// 0. With SliceIndex 9 and End 10, the result 11 clamps to 9, so no assignment is
				// made.
				int tmp = wnd.SliceIndex + count / 120;
				if (tmp >= wnd.SliceIndexRange.End)
					tmp = wnd.SliceIndexRange.End - 1;
				if (tmp < 0)
					tmp = 0;

				if (tmp != wnd.SliceIndex)
					wnd.SliceIndex = tmp;
			}
		}

		protected override void UnRegisterWindow(ISlicesWnd window)
		{
			window.ActiveChanged -= Window_ActiveChanged;
			window.SeriesChanged -= Window_SeriesChanged;
			window.MouseWheel -= window_MouseWheel;
		}

		void CommonAction(ISlicesWnd wnd)
		{
			// The slider follows the first active window, or none when no window is active.
			if (ActiveWindows.Length > 0)
				positionSlider.SlicesWnd = ActiveWindows[0];
			else
				positionSlider.SlicesWnd = null;
		}


		void Window_SeriesChanged(object sender, EventArgs args)
		{
			if (sender is ISlicesWnd)
			{
				ISlicesWnd wnd = sender as ISlicesWnd;

				CommonAction(wnd);
			}

			// Only series changes re-evaluate whether the slider is needed.
			OnActiveImagesCountChanged();
		}


		void Window_ActiveChanged(object sender, EventArgs args)
		{
			if (sender is ISlicesWnd)
			{
				ISlicesWnd wnd = sender as ISlicesWnd;

				CommonAction(wnd);
			}
		}


		public override UserControl UserControl
		{
			get { return positionSlider; }
		}


		public override System.Collections.Generic.Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
		{
			get { return null; }
		}


		protected override void OnActiveImagesCountChanged()
		{
			bool needed = false;
			foreach (ISlicesWnd wnd in ActiveWindows)
			{
				// The slider is needed when any active window has more than one slice.
				if (wnd.SliceIndexRange.Width > 1)
					needed = true;
			}

			// Depending on the setting, an unneeded slider is hidden or just disabled.
			if (SerializableSettings<ControllersSettings>.Instance.HideControlsWhenItsNotNeeded)
				positionSlider.Visible = needed;
			else
			{
				positionSlider.Visible = true;
				positionSlider.Enabled = needed;
			}

			if (this.needed != needed)
				Needed = needed;
		}
	}
}
