using System;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.BaseControllers.ROIView
{
	public partial class ROIItemControl
	{
		private readonly Button button;

		/// <summary>
		/// The loupe panel over targetWindow: an image window showing the magnified area under
		/// the panel, the filter settings below it and a close button in the top-right corner.
		/// It follows the target window's frame and transform.
		/// </summary>
		public ROIItemControl(ROIItem item, ImageWnd targetWindow)
		{
			this.item = item;
			this.targetWindow = targetWindow;

			updateTimer = new Timer { Interval = 300 };
			updateTimer.Tick += updateTimer_Tick;
			moveTimer = new Timer { Interval = 20 };
			moveTimer.Tick += moveTimer_Tick;
			updateMetricCenterTimer = new Timer { Interval = 20 };
			updateMetricCenterTimer.Tick += updateMetricCenterTimer_Tick;

			LoupeZoomState.Value = 1;
			LoupeZoomState.ValueChanged += LoupeZoomState_ValueChanged;

			SuspendLayout();
			BorderStyle = BorderStyle.FixedSingle;
			imageWnd = new ImageWnd { Dock = DockStyle.Fill };
			imageWnd.MouseWheel += imageWnd_MouseWheel;
			imageWnd.MouseDown += imageWnd_MouseDown;
			imageWnd.MouseUp += imageWnd_MouseUp;
			imageWnd.MouseMove += imageWnd_MouseMove;
			filterSettings = new FilterSettings(this) { Dock = DockStyle.Bottom };
			filterSettings.SettingsChanged += filterSettings_SettingsChanged;
			button = new Button { Text = "x", Size = new Size(18, 18), Anchor = AnchorStyles.Top | AnchorStyles.Right, FlatStyle = FlatStyle.Flat };
			button.Click += button_Click;
			Controls.Add(imageWnd);
			Controls.Add(filterSettings);
			Controls.Add(button);
			button.Location = new Point(ClientSize.Width - button.Width - 2, 2);
			button.BringToFront();
			ResumeLayout(false);

			targetWindow.FrameChanged += TargetWindow_FrameChanged;
			targetWindow.TransformChanged += TargetWindow_TransformChanged;
			frame = targetWindow.Frame;
			CurrentFrame = frame;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				targetWindow.FrameChanged -= TargetWindow_FrameChanged;
				targetWindow.TransformChanged -= TargetWindow_TransformChanged;
				LoupeZoomState.ValueChanged -= LoupeZoomState_ValueChanged;
				filterSettings.SettingsChanged -= filterSettings_SettingsChanged;
				updateTimer.Dispose();
				moveTimer.Dispose();
				updateMetricCenterTimer.Dispose();
				CurrentFrame = null;
				// A pending filter result for this panel is dropped.
				__filterUID = Guid.Empty;
			}
			base.Dispose(disposing);
		}
	}
}
