using System;
using System.Windows.Forms;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.BaseControllers.CTSliceController
{
	/// <summary>
	/// Construction and release of the per-window drag helper: hooks the window's mouse events
	/// and the timer that turns the drag into frame steps.
	/// </summary>
	public partial class CTMouseItem
	{
		public CTMouseItem(CTSliceController controller, ImageWnd window)
		{
			this.controller = controller;
			this.window = window;
			updateTimer = new Timer();
			updateTimer.Interval = 25;
			updateTimer.Tick += updateTimer_Tick;
			window.MouseDown += window_MouseDown;
			window.MouseMove += window_MouseMove;
			window.MouseUp += window_MouseUp;
		}

		public void Dispose()
		{
			window.MouseDown -= window_MouseDown;
			window.MouseMove -= window_MouseMove;
			window.MouseUp -= window_MouseUp;
			updateTimer.Stop();
			updateTimer.Dispose();
		}
	}
}
