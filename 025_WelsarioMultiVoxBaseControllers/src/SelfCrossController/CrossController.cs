/*
 * Draws dashed orange lines on the active image window where the planes of other active windows
 * cut its own plane, but only while the shared SelfCrossShow setting is on. Each registered window
 * gets a CrossItem that caches its frame and plane and reports frame and activation changes back
 * to the controller. Those reports only queue the affected windows. A 100 ms timer then asks the
 * queued windows to redraw their overlays, and the paint handler recomputes the lines from the
 * cached planes. The View menu checkbox and the setting are kept in sync in both directions.
 */
namespace Welsario.MultiVox.BaseControllers.SelfCrossController {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using Welsario.Framework;
	using Welsario.Imaging;
	using Welsario.Imaging.Base;
	using Welsario.Imaging.Windows;
	using Welsario.MultiVox.Base;
using Image = Welsario.Imaging.Image;

	public class CrossController : GroupController<IImageSeriesContainer>
    {
        /// <summary>
        /// Dashed 2-pixel pen shared by every line the paint handler draws.
        /// </summary>
        Pen slicePen = new Pen(Color.Orange, 2)
        {
            DashStyle = DashStyle.Dash
        };
		private ToolStripMenuItem showItem;
		private ToolStripItemCollection viewCollection;
		/// <summary>
		/// Runs for the controller's lifetime from the constructor; each tick flushes
		/// needUpdateWindows.
		/// </summary>
		System.Windows.Forms.Timer updateTimer = new Timer();
		/// <summary>
		/// Windows queued for an overlay redraw; Update avoids duplicates, while UpdateActive
		/// appends without checking.
		/// </summary>
		List<IImageSeriesContainer> needUpdateWindows = new List<IImageSeriesContainer>();
		/// <summary>
		/// Windows whose line painting is suppressed after their activation changed; the list is
		/// emptied only on a tick that finds queued windows.
		/// </summary>
		List<IImageSeriesContainer> lockedWindows = new List<IImageSeriesContainer>();
        /// <summary>
        /// One CrossItem per registered window, the source of the planes compared both when
        /// painting and when queuing updates.
        /// </summary>
        Dictionary<IImageSeriesContainer, CrossItem> m_Dict = new Dictionary<IImageSeriesContainer, CrossItem>();
		public	CrossController()
		{
			viewCollection = new ToolStripItemCollection(new ToolStrip(), new ToolStripItem[] { });
			showItem = new ToolStripMenuItem(Properties.Resources.String_AutoCross);
			showItem.CheckOnClick = true;
			showItem.Checked = SerializableSettings<ControllersSettings>.Instance.SelfCrossShow;
			showItem.CheckedChanged += tsi_CheckedChanged;
			SerializableSettings<ControllersSettings>.Instance.SelfCrossShowChanged += Instance_SelfCrossShowChanged;
			viewCollection.Add(showItem);

			updateTimer.Interval = 100;
			updateTimer.Tick += updateTimer_Tick;
			updateTimer.Start();
		}

		void Instance_SelfCrossShowChanged(object sender, EventArgs e)
		{
			// The handler is detached while the checkbox is synced from the setting, so the change
			// is not written back into the setting and raised again.
			showItem.CheckedChanged -= tsi_CheckedChanged;
			showItem.Checked = SerializableSettings<ControllersSettings>.Instance.SelfCrossShow;
			showItem.CheckedChanged += tsi_CheckedChanged;
			// Every window redraws so lines appear or vanish at once.
			foreach (var window in this.WindowList)
			{
				((IUpdateOverlaysContainer)window).UpdateOverlays(true);
			}
		}

		void updateTimer_Tick(object sender, EventArgs e)
		{
			if (needUpdateWindows.Count > 0)
			{
				lockedWindows.Clear();
				foreach (IImageSeriesContainer window in needUpdateWindows)
				{
					((IUpdateOverlaysContainer)window).UpdateOverlays(true);
				}
				needUpdateWindows.Clear();
			}
		}

		void tsi_CheckedChanged(object sender, EventArgs e)
		{
			SerializableSettings<ControllersSettings>.Instance.SelfCrossShow = showItem.Checked;
		}

		public override Dictionary<MenuCategory, System.Windows.Forms.ToolStripItemCollection> MenuItems
		{
			get
			{
				return new Dictionary<MenuCategory, ToolStripItemCollection>()
				{
					{ MenuCategory.View, viewCollection }
				};
			}
		}

        protected override void RegisterWindow(IImageSeriesContainer window)
        {
            // Indexer assignment replaces any entry for a window registered twice; the new
            // CrossItem subscribes to the window's frame and activation events.
            m_Dict[window] = new CrossItem(this, window);
            
            if (window is IPaintGraphicsOverlays)
            {
                ((IPaintGraphicsOverlays)window).PaintGraphicsOverlays += CrossController_PaintOverlays;
            }
        }

        protected override void UnRegisterWindow(IImageSeriesContainer window)
        {
            // Throws KeyNotFoundException for a window that was never registered; disposing first
            // detaches the CrossItem's event handlers.
            m_Dict[window].Dispose();
            m_Dict.Remove(window);

            if (window is IPaintGraphicsOverlays)
            {
                ((IPaintGraphicsOverlays)window).PaintGraphicsOverlays -= CrossController_PaintOverlays;
            }
        }

		public override System.Windows.Forms.UserControl UserControl
		{
			get { return null; }
		}

        private void CrossController_PaintOverlays(object sender, PaintEventArgs e)
        {
			// A locked window, an inactive window or a disabled setting each end painting with
			// nothing drawn.
			if (lockedWindows.Contains((IImageSeriesContainer)sender)) return;
			
			if (!((IActiveBorderContainer)sender).Active) return;
			

			if (!SerializableSettings<ControllersSettings>.Instance.SelfCrossShow)
			{
				return;
			}

			IImageSeriesContainer container = (IImageSeriesContainer)sender;
            ITransformWindow transWindow = (ITransformWindow)sender;

            CrossItem item = m_Dict[container];
            // Drawing happens only when the cached frame is still the window's current frame, so a
            // plane cached for another frame is not used.
            if (  container.Frame != null &&
                  container.Frame == item.Frame && item.Plane!=null)
            {
                // Candidate planes come from other active windows whose plane shares this plane's
                // coordinate system; windows without a frame have a null plane and drop out.
                var crossArray = (from q in m_Dict.Values
                                  where q.Active && q != item &&
                                        q.Plane != null &&  SimplePlane.IsTheSameCoord(q.Plane, item.Plane)
                                  select q.Plane);

                Matrix2D mat = null;

                foreach (SimplePlane plane in crossArray)
                {
                    PointF[] line = item.Plane.GetLineInMainSystem(plane);
                    if (line != null)
                    {
                        // The client transform is fetched and inverted at most once per paint,
                        // only when a first line exists, then reused to map each line's two
                        // endpoints into client coordinates.
                        if (mat == null)
                        {
                            mat = transWindow.TransformClientMetric;
                            mat.Invert();
                        }
                        mat.TransformPoints(line);
                        e.Graphics.DrawLine(slicePen, line[0], line[1]);
                    }
                }
            }

}


        /// <summary>
        /// Queues the windows whose picture changes when one window moves from oldPlane to
        /// newPlane: active windows in the same coordinate system, holding a different plane, whose
        /// plane intersects the old or the new one. A null old or new plane contributes no windows,
        /// and a window matching both lists is queued once.
        /// </summary>
        internal void Update(IImageSeriesContainer container, SimplePlane oldPlane, SimplePlane newPlane)
        {
            CrossItem[] oldArray = new CrossItem[]{};
			if (oldPlane != null)
			{
                oldArray = (from q in m_Dict.Values
                            where q.Active && q.Plane != null && SimplePlane.IsTheSameCoord(q.Plane, oldPlane) && q.Plane != oldPlane &&
                                  q.Plane.GetLineInMainSystem(oldPlane) != null
                            select q).ToArray();
			}

            CrossItem[] newArray = new CrossItem[] { };
            if (newPlane != null)
            {
                newArray = (from q in m_Dict.Values
                            where  q.Active && q.Plane != null && SimplePlane.IsTheSameCoord(q.Plane, newPlane) && q.Plane != newPlane &&
                                  q.Plane.GetLineInMainSystem(newPlane) != null
                            select q).ToArray();
            }

            foreach (var item in newArray.Union(oldArray).Distinct())
            {
                if (!needUpdateWindows.Contains(item.Container))
                {
                    needUpdateWindows.Add(item.Container);
                }
            }
        }

        /// <summary>
        /// Queues all active windows for redraw and locks the window whose activation changed, so
        /// it paints no lines until the next tick that redraws queued windows.
        /// </summary>
        internal void UpdateActive(IImageSeriesContainer window)
        {
            needUpdateWindows.AddRange(this.ActiveWindows);
			lockedWindows.Add(window);
        }
    }

    /// <summary>
    /// Tracks one window: caches its frame and the plane derived from it, and forwards frame and
    /// activation changes to the owning controller.
    /// </summary>
    class CrossItem : IDisposable
    {
        SimplePlane plane;
        public bool Active { get { return ((IActiveBorderContainer)container).Active; } }
        public SimplePlane Plane
        {
            get { return plane; }
        }
        private Image frame;

        public Image Frame
        {
            get { return frame; }
            // Setting the frame also recomputes the plane; a null frame clears it.
            private set
            {
                frame = value;
                if (frame == null)
                {
                    plane = null;
                    return;
                }
                plane = frame.FramePlane();
            }
        }
        CrossController controller;
        IImageSeriesContainer container;
		public IImageSeriesContainer Container { get { return container; } }
        public CrossItem(CrossController controller, IImageSeriesContainer container)
        {
            this.container = container;
            this.controller = controller;
            container.FrameChanged += container_FrameChanged;
            ((IActiveBorderContainer)container).ActiveChanged += CrossItem_ActiveChanged;
            // Runs after the handlers are attached and initializes the cached plane from the frame
            // the window already shows.
            Frame = container.Frame;
        }

        void CrossItem_ActiveChanged(object sender, EventArgs e)
        {
            controller.UpdateActive((IImageSeriesContainer)sender);
        }

        void container_FrameChanged(object sender, EventArgs e)
        {
            // Captured before the Frame setter replaces it, so Update can queue windows that
            // crossed the previous plane as well as the new one.
            SimplePlane oldPlane = plane;
            Frame = ((IImageSeriesContainer)sender).Frame;
            controller.Update(container, oldPlane, this.Plane);
        }

        #region IDisposable Members

        /// <summary>
        /// Detaches both handlers so the window no longer calls back into this item or the
        /// controller.
        /// </summary>
        public void Dispose()
        {
            container.FrameChanged -= container_FrameChanged;
            ((IActiveBorderContainer)container).ActiveChanged -= CrossItem_ActiveChanged;
        }

        #endregion
    }
}
