using System;
using System.Drawing;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.BaseControllers.ROIView
{
	public partial class ROIItem
	{
		/// <summary>
		/// Places a loupe panel in targetWindow at the given fractions of the window's size and
		/// keeps it there when the window is resized.
		/// </summary>
		public ROIItem(ImageWnd targetWindow, PointF relativeLocation, SizeF relativeSize)
		{
			this.targetWindow = targetWindow;
			this.relativeLocation = relativeLocation;
			this.relativeSize = relativeSize;

			roiControl = new ROIItemControl(this, targetWindow);
			targetWindow.Controls.Add(roiControl);
			// UpdateFromRelative detaches and re-attaches the two bound handlers, so they are
			// attached before it runs.
			roiControl.LocationChanged += new EventHandler(this.RoiControl_LocationChanged);
			roiControl.SizeChanged += new EventHandler(this.RoiControl_SizeChanged);
			UpdateFromRelative();
			roiControl.BringToFront();
			roiControl.Closed += new EventHandler(this.RoiControl_Closed);
			targetWindow.SizeChanged += new EventHandler(this.targetWindow_SizeChanged);
		}

		public void Dispose()
		{
			if (disposed)
				return;
			disposed = true;
			targetWindow.SizeChanged -= new EventHandler(this.targetWindow_SizeChanged);
			roiControl.Closed -= new EventHandler(this.RoiControl_Closed);
			roiControl.LocationChanged -= new EventHandler(this.RoiControl_LocationChanged);
			roiControl.SizeChanged -= new EventHandler(this.RoiControl_SizeChanged);
			targetWindow.Controls.Remove(roiControl);
			roiControl.Dispose();
		}
	}
}
