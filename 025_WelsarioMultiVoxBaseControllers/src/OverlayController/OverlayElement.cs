/*
 * Attaches overlay info boxes to one image window. It chooses the boxes by the modality of the
 * window's series and fills their text from the current frame's InfoEx. It paints them on
 * PaintGraphicsOverlays while the shared ShowInfo switch is on. Series info, size and transform
 * changes only mark the text stale. Two timers shared by every instance then debounce the work:
 * the text timer refreshes texts once changes have settled and flags a redraw, and the image timer
 * asks the window to repaint overlays. Dispose unhooks this instance from the window, the switch
 * and the shared timers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Configuration;
using Welsario.Imaging.Windows;
using Image = Welsario.Imaging.Image;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;

namespace Welsario.MultiVox.BaseControllers.OverlayController
{
	public interface IOverlayElement : IDisposable
	{
		ImageSeries Series { get; set; }
		Image Image { get; set; }
		InfoBox[] InfoBoxes { get; }
	}

	class OverlayElement : IOverlayElement
	{
		/// <summary>
		/// Set by the text timer after it refreshes texts, and cleared by the image timer when it
		/// requests a repaint.
		/// </summary>
		bool needImageUpdate = false;
		bool needTextUpdate = false;
		private IInfoOverlayWnd Window;
		private Welsario.Imaging.Image image;
		private readonly OverlayDisplayState displayState;
		/// <summary>
		/// Static fields created by whichever instance runs first. Every instance adds its own Tick
		/// handlers to the same two timers.
		/// </summary>
		static Timer imageUpdateTimer;
		static Timer textUpdateTimer;
		MultiVox.Base.IInfoEx infoEx;
		/// <summary>
		/// Time of the last event that marked text stale. The text timer waits until this is older
		/// than the image timer's interval.
		/// </summary>
		private DateTime __lastInfoExChangedTime;
		private void infoEx_InfoChanged(object sender, EventArgs e)
		{
			__lastInfoExChangedTime = DateTime.Now;
			needTextUpdate = true;
		}

		ImageSeries series;
		public ImageSeries Series
		{
			get { return series; }
			set
			{
				// Moves the SeriesDbInfoChanged subscription from the old series to the new one,
				// so only the current series can mark text stale.
				if (series != null)
					series.SeriesDbInfoChanged -= infoEx_InfoChanged;
				series = value;
				if (series != null)
					series.SeriesDbInfoChanged += infoEx_InfoChanged;
			}
		}

		public Image Image
		{
			get { return image; }
			set
			{
				// Unhooks the previous image and hooks the new one, then refreshes texts at once.
				// A null image leaves every box filled from null info.
				if (image != null)
				{
					infoEx = null;
					image.InfoExChanged -= image_InfoExChanged;
				}
				image = value;
				if (image != null)
				{
					infoEx = image.InfoEx as MultiVox.Base.IInfoEx;
					image.InfoExChanged += image_InfoExChanged;
				}
				UpdateBoxesText();
			}
		}

		public InfoBox[] InfoBoxes
		{
			get { return m_Boxes; }
		}

		InfoBox[] m_Boxes = new InfoBox[0];
		Font font = (Font)SerializableSettings<LocalSettings>.Instance.OverlayFont.Clone();

		public OverlayElement(IInfoOverlayWnd window, OverlayDisplayState displayState)
		{
			this.displayState = displayState;
			// Only the first instance creates and starts each timer; later instances reuse them.
			if (imageUpdateTimer == null)
			{
				imageUpdateTimer = new Timer() { Interval = 200 };
				imageUpdateTimer.Start();
			}
			if (textUpdateTimer == null)
			{
				textUpdateTimer = new Timer() { Interval = 100 };
				textUpdateTimer.Start();
			}
			textUpdateTimer.Tick += textUpdateTimer_Tick;
			imageUpdateTimer.Tick += imageUpdateTimer_Tick;
			Window = window;
			// Series must be set before UpdateBoxes reads its modality. Image is assigned last so
			// its immediate text refresh runs on the boxes just chosen.
			Series = window.Series;
			UpdateBoxes();
			window.PaintGraphicsOverlays += window_PaintOverlays;
			window.FrameChanged += window_FrameChanged;
			window.SeriesChanged += window_SeriesChanged;
			if (window is ITransformWindow)
				((ITransformWindow)window).TransformChanged += OverlayElement_TransformChanged;
			((Control)window).SizeChanged += OverlayElement_SizeChanged;
			displayState.ShowInfo.ItemChanged += ShowInfo_ItemChanged;
			Image = Window.Frame;
		}

		private void ShowInfo_ItemChanged(object sender, EventArgs e)
		{
			// Repaints overlays at once so a visibility toggle shows without waiting for the
			// timers.
			Window.UpdateOverlays(true);
		}

		private void OverlayElement_SizeChanged(object sender, EventArgs e)
		{
			__lastInfoExChangedTime = DateTime.Now;
			needTextUpdate = true;
		}

		private void OverlayElement_TransformChanged(object sender, EventArgs e)
		{
			__lastInfoExChangedTime = DateTime.Now;
			needTextUpdate = true;
		}

		private void window_SeriesChanged(object sender, EventArgs e)
		{
			Series = Window.Series;
			UpdateBoxes();
		}

		private void UpdateBoxes()
		{
			string modality = null;
			if (series != null && series.InfoEx != null)
				modality = series.InfoEx.Modality;
			// When there is no series or no series info, a null modality is passed on to
			// OverlayCache.
			m_Boxes = OverlayCache.GetBoxes(modality);
		}

		private void UpdateBoxesText()
		{
			foreach (InfoBox infoBox in m_Boxes)
			{
				if (image != null)
					infoBox.SetTextFromInfo(image.InfoEx, Window);
				else
					infoBox.SetTextFromInfo(null, null);
			}
		}
		private void image_InfoExChanged(object sender, EventArgs e)
		{
			UpdateBoxesText();
		}

		private void window_FrameChanged(object sender, EventArgs e)
		{
			Image = Window.Frame;
		}

		private void window_PaintOverlays(object sender, PaintEventArgs e)
		{
			// Each box is laid out over the full client rectangle of the window and drawn with
			// this element's own font.
			if (displayState.ShowInfo.Item)
			{
				foreach (InfoBox infoBox in m_Boxes)
					infoBox.Draw(e.Graphics, new Rectangle(0, 0, Window.Width, Window.Height), font);
			}
		}

		public void Dispose()
		{
			// Releases the font and detaches every handler added in the constructor and property
			// setters; setting Series to null drops the series subscription.
			font.Dispose();
			displayState.ShowInfo.ItemChanged -= ShowInfo_ItemChanged;
			((Control)Window).SizeChanged -= OverlayElement_SizeChanged;
			textUpdateTimer.Tick -= textUpdateTimer_Tick;
			imageUpdateTimer.Tick -= imageUpdateTimer_Tick;

			Window.SeriesChanged -= window_SeriesChanged;
			Window.PaintGraphicsOverlays -= window_PaintOverlays;
			Window.FrameChanged -= window_FrameChanged;
			if (Window is ITransformWindow)
				((ITransformWindow)Window).TransformChanged -= OverlayElement_TransformChanged;
			if (image != null)
				image.InfoExChanged -= image_InfoExChanged;
			Series = null;
		}

		private void textUpdateTimer_Tick(object sender, EventArgs e)
		{
			// The quiet period is the image timer's 200 ms interval. For example, a resize at 0 ms
			// is refreshed by the first text tick more than 200 ms later, about 300 ms. The next
			// image tick then repaints.
			if (DateTime.Now.Subtract(__lastInfoExChangedTime) > TimeSpan.FromMilliseconds(imageUpdateTimer.Interval))
				if (needTextUpdate)
				{
					needTextUpdate = false;
					if (m_Boxes != null)
					{
						UpdateBoxesText();
						needImageUpdate = true;
					}
				}
		}

		private void imageUpdateTimer_Tick(object sender, EventArgs e)
		{
			if (needImageUpdate)
			{
				needImageUpdate = false;
				Window.UpdateOverlays(true);
			}
		}
	}
}
