/*
 * Paints a collection of measurements onto an imaging window's overlay and repaints when the
 * collection changes. The window object is also cast to Control, IUpdateOverlaysContainer,
 * ITransformWindow and LayoutWnd, so it must be all of them. A collection change raises an
 * internal event whose handler posts one overlay update to the UI thread; invalidateSwitch drops
 * further requests until the next paint clears it. Painting draws each measurement not in the
 * shared invisible list with the inverse of the window's client-to-metric transform.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Imaging.Cpp;
using Welsario.Imaging.Store;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.View
{
	internal class PaintGraphicsOverlayContoursCollectionView : IDisposable, IWindowElementWithCustom
	{
		public PaintGraphicsOverlayContoursCollectionView(IPaintGraphicsOverlays paintGraphicsOverlays,
			ObservableCollection<IMeasurement> measurements,
			IMeasurementDraw measurementDraw,
			MeasurementInvisibleList invisibleList)
		{
			// Any of these casts throws InvalidCastException here if the window lacks that type.
			updateControl               = (Control) paintGraphicsOverlays;
			this.invisibleList          = invisibleList;
			this.measurementDraw        = measurementDraw;
			this.measurements           = measurements;
			this.paintGraphicsOverlays  = paintGraphicsOverlays;
			updateOverlaysContainer     = (IUpdateOverlaysContainer) paintGraphicsOverlays;
			transformWindow             = (ITransformWindow) paintGraphicsOverlays;
			paintGraphicsOverlays.PaintGraphicsOverlays += paintGraphicsOverlays_PaintGraphicsOverlays;
			measurements.CollectionChanged += measurements_CollectionChanged;
			InternalUpdateNeeded += PaintGraphicsOverlayContoursCollectionView_InternalUpdateNeeded;
		}

		/// <summary>
		/// Coalesces bursts of changes: the first sets the flag and queues an update, later ones
		/// return until a paint clears it; if the control is disposed the flag stays set and
		/// nothing is queued.
		/// </summary>
		void PaintGraphicsOverlayContoursCollectionView_InternalUpdateNeeded(object sender, EventArgs e)
		{
			if (invalidateSwitch)
			{
				return;
			}
			invalidateSwitch = true;
			if (!updateControl.IsDisposed)
			{
				// Reading Handle creates the window handle when none exists yet.
				if (updateControl.Handle != System.IntPtr.Zero)
				{
					// BeginInvoke queues the update on the control's UI thread without blocking
					// the caller; the check inside skips it if Dispose or a paint cleared the flag
					// meanwhile.
					updateControl.BeginInvoke(new Action(() =>
						{
							if (invalidateSwitch)
							{
								updateOverlaysContainer.UpdateOverlays(true);
							}
						}));
				}
			}
		}

		private readonly Control updateControl;
		private readonly IPaintGraphicsOverlays paintGraphicsOverlays;
		private readonly IUpdateOverlaysContainer updateOverlaysContainer;
		private readonly ITransformWindow transformWindow;
        private readonly ObservableCollection<IMeasurement> measurements;
		private readonly IMeasurementDraw measurementDraw;
		private readonly MeasurementInvisibleList invisibleList;

		/// <summary>
		/// True while an overlay update is queued and not yet painted.
		/// </summary>
		private bool invalidateSwitch;
		private event EventHandler InternalUpdateNeeded;

		private void measurements_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (InternalUpdateNeeded != null)
			{
				InternalUpdateNeeded(this, EventArgs.Empty);
			}
		}

		private void paintGraphicsOverlays_PaintGraphicsOverlays(object sender, PaintEventArgs e)
		{
			// With no frame nothing is drawn and the flag stays set, so later collection changes
			// queue no update.
			if (((LayoutWnd) transformWindow).Frame == null)
			{
				return;
			}
			// Inverting the client-to-metric matrix gives the metric-to-client matrix the drawers
			// expect.
			Matrix2D inversedMetricClient = transformWindow.TransformClientMetric.Clone();
			inversedMetricClient.Invert();
			// Except returns distinct items, so a measurement present twice in the collection is
			// drawn once.
			foreach (IMeasurement item in measurements.Except(invisibleList.InvisibleMeasurements))
			{
				// Assigned on every pass, so a null here also clears parameters left on
				// measurementDraw.
				measurementDraw.CustomDrawParameters = CustomDrawParameters;
				measurementDraw.DrawMeasurement(e.Graphics, inversedMetricClient, item);
			}
			// Clearing the flag after painting lets the next collection change queue a new update.
			invalidateSwitch = false;
		}


		/// <summary>
		/// Unhooks all three handlers; clearing the flag makes an update still queued by
		/// BeginInvoke do nothing.
		/// </summary>
		public void Dispose()
		{
			InternalUpdateNeeded -= PaintGraphicsOverlayContoursCollectionView_InternalUpdateNeeded;
			invalidateSwitch = false;
			paintGraphicsOverlays.PaintGraphicsOverlays -= paintGraphicsOverlays_PaintGraphicsOverlays;
			measurements.CollectionChanged              -= measurements_CollectionChanged;
		}

		public CustomDrawParameters? CustomDrawParameters { get; set; }
	}
}
