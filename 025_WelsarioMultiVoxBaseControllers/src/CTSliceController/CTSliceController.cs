/*
 * Lets a left-button vertical drag page through the frames of the series shown in each registered
 * ImageWnd. There is one CTMouseItem per window, created on register and disposed on unregister.
 * Mouse down stores a start point and starts the timer, and mouse moves record the latest point.
 * Each tick turns the vertical distance into a frame step, clamped or wrapped by LoopMode, then
 * makes the latest point the new start. Mouse up stops the timer.
 */
using Welsario.Dicom.Imaging.Rendering;
using Welsario.Dicom.Imaging.Rendering.Layout;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.States;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers.CTSliceController
{
	public class CTSliceController : GroupController<ImageWnd>
	{
		private bool loopMode = false;

		public bool LoopMode
		{
			get { return loopMode; }
			set { loopMode = value; }
		}

		public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
		{
			get { return null; }
		}

		Dictionary<ImageWnd, CTMouseItem> m_dict = new Dictionary<ImageWnd, CTMouseItem>();
		protected override void RegisterWindow(ImageWnd window)
		{
			m_dict[window] = new CTMouseItem(this, window);
		}

		protected override void UnRegisterWindow(ImageWnd window)
		{
			m_dict[window].Dispose();
			m_dict.Remove(window);
		}

		public override System.Windows.Forms.UserControl UserControl
		{
			get { return null; }
		}

	}

	public partial class CTMouseItem : IDisposable
	{

		private readonly CTSliceController controller;
		private readonly ImageWnd window;
		private Timer updateTimer;

		private Point? startPoint;
		private Point? lastPoint;

		private void updateTimer_Tick(Object sender, System.EventArgs e)
		{
			if (window.Series == null) return;
			if (lastPoint != null)
			{
				int len = window.Series.Count;
				// Full window height equals half the series: with 100 frames in a 400 px window, a
				// 40 px drag down gives 40/400*100/2 = 5 frames forward.
				float dy = (float)(lastPoint.Value.Y - startPoint.Value.Y) / window.Height * len / 2;
				// Steps under one frame keep the start point, so small moves add up over later
				// ticks.
				if ((int)dy == 0) return;
				int next = window.Frame.FrameIndex + (int)dy;
				if (!controller.LoopMode)
				{
					if (next < 0)
						window.Frame = window.Series[0];
					else if (next >= window.Series.Count)
						window.Frame = window.Series[window.Series.Count - 1];
					else
						window.Frame = window.Series[next];
				}
				else
				{
					// Both lines wrap: with 10 frames, -3 becomes 7 and 12 becomes 2.
					while (next < 0)
						next += window.Series.Count;
					window.Frame = window.Series[next % window.Series.Count];
				}
				startPoint = lastPoint;
				lastPoint = null;
			}
		}



		private void window_MouseMove(object sender, MouseEventArgs e)
		{
			if (updateTimer.Enabled)
			{
				lastPoint = e.Location;
			}
		}

		private void window_MouseDown(object sender, MouseEventArgs e)
		{
			if (window.Series == null) return;
			if (e.Button != MouseButtons.Left) return;
			// No scrolling starts while the controller lock flags for this window include
			// MouseScrolling.
			if (controller.ControllerLockFlags(window, true).HasFlag(ControllerLock.MouseScrolling)) return;
			lastPoint = startPoint = e.Location;
			updateTimer.Start();
		}

		private void window_MouseUp(object sender, MouseEventArgs e)
		{
			if (updateTimer.Enabled)
				updateTimer.Stop();
		}


	}

}
