/*
 * Shows an ImageSeries as a vertical, scrollable strip of thumbnails and creates
 * FrameThumbnailControl children only for frames near the visible area. A shared static 500 ms
 * timer raises LoadTimerTick for every instance, and each instance then runs UpdateInView on the
 * main context to create or remove thumbnails as the view scrolls. A small bottom panel placed at
 * the summed thumbnail height gives AutoScroll its full extent, although most frames have no
 * control. Selection and highlight are kept as image lists and applied to thumbnails whenever they
 * are created or when the lists change.
 */
namespace Welsario.MultiVox.Base
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Welsario.Framework;
    using Welsario.Imaging;
    using Configuration;

    public class SeriesShowControl : UserControl
    {
        private Image[] highlightedImages
        {
            get;
            set;
        }

        /// <summary>
        /// A null value clears the highlight on every existing thumbnail; otherwise each existing
        /// thumbnail is highlighted only if its image is in the array, and thumbnails created later
        /// get the same treatment in MakeFrameControl.
        /// </summary>
        public Image[] HighlightedImages
        {
            get { return highlightedImages; }
            set
            {
                highlightedImages = value;
                if (highlightedImages == null)
                {
                    foreach (var fc in m_FrameControls.Values)
                    {
                        fc.Highlighted = false;
                    }
                }
                else
                {
                    foreach (var img in m_FrameControls.Keys)
                    {
                        m_FrameControls[img].Highlighted = Array.IndexOf(highlightedImages, img) >= 0;
                    }
                }
            }
        }

        public event EventHandler SelectedImagesChanged;

        public Image[] SelectedImages
        {
            get { return selectedImages.ToArray(); }
            // Example: selection {A, B} set to {B, C} unselects A, keeps B, selects C if its
            // thumbnail exists, then raises SelectedImagesChanged once.
            set
            {
                foreach (Image im in m_FrameControls.Keys)
                {
                    if (selectedImages.Contains(im) && Array.IndexOf(value, im) < 0)
                    {
                        m_FrameControls[im].Selected = false;
                    }
                }
                selectedImages.Clear();
                selectedImages.AddRange(value);
                foreach (Image im in selectedImages)
                {
                    if (m_FrameControls.ContainsKey(im))
                        m_FrameControls[im].Selected = true;

                }
                if (SelectedImagesChanged != null)
                    SelectedImagesChanged(this, EventArgs.Empty);
            }
        }

        public event FramePerformAction FramePerformAction;

        private static void OnLoadTimer()
        {
            if (LoadTimerTick != null)
            {
                LoadTimerTick(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Static, so one timer drives every live instance; each instance unsubscribes on Disposed.
        /// </summary>
        private static event EventHandler LoadTimerTick;

        public event EventHandler ImageSeriesChanged;

        /// <summary>
        /// Defers moving the bottom panel after frames are added or removed; its tick stops it, so
        /// a burst of changes within one interval leads to a single UpdateBottomControl.
        /// </summary>
        readonly Timer bottomUpdateTimer = new Timer();
        public ImageSeries ImageSeries
        {
            get { return m_ImageSeries; }
            set
            {
                // Without this check, assigning the same series would tear down and rebuild all
                // thumbnails.
                if (m_ImageSeries == value)
                    return;
                if (m_ImageSeries != null)
                {
                    m_ImageSeries.FrameAdded -= m_ImageSeries_SeriesChanged;
                    m_ImageSeries.FrameRemoved -= m_ImageSeries_SeriesChanged;
                    m_ImageSeries.SeriesFramesOrderChanged -= m_ImageSeries_SeriesFramesOrderChanged;
                }
                lock (this)
                {
                    // Controls.Clear and the bottom panel move raise Scroll or SizeChanged; the
                    // flag makes SeriesShowControl_UpdateInView skip them during the rebuild.
                    __lock_update = true;
                    try
                    {
                        Controls.Clear();
                        if (m_ImageSeries != null)
                        {
                            foreach (Image img in m_ImageSeries)
                            {
                                if (m_FrameControls.ContainsKey(img))
                                    RemoveFrameControl(img);
                            }
                        }
                        m_ImageSeries = value;
                        m_FrameControls.Clear();
                        // Controls.Clear also removed the bottom panel, which must be re-added to
                        // keep the scroll extent.
                        Controls.Add(m_BottomPanel);
                        if (m_ImageSeries != null)
                        {
                            m_ImageSeries.FrameAdded += m_ImageSeries_SeriesChanged;
                            m_ImageSeries.FrameRemoved += m_ImageSeries_SeriesChanged;
                            m_ImageSeries.SeriesFramesOrderChanged += m_ImageSeries_SeriesFramesOrderChanged;
                        }
                        UpdateBottomControl();
                        if (ImageSeriesChanged != null)
                            ImageSeriesChanged(this, EventArgs.Empty);
                    }
                    finally
                    {
                        __lock_update = false;
                    }
                }
            }
        }

        void m_ImageSeries_SeriesFramesOrderChanged(object sender, EventArgs e)
        {
            // The post captures the current series before it is nulled, so the later reassignment
            // differs from null and fully rebuilds the thumbnails in the new frame order.
            MultiVoxInstance.MainContext.Post(ser => { ImageSeries = (ImageSeries)ser; }, ImageSeries);
            ImageSeries = null;
        }

        void m_ImageSeries_SeriesChanged(object sender, ImageEventArgs e)
        {
            // Collects stale images first because RemoveFrameControl changes m_FrameControls,
            // which cannot be modified while it is being enumerated.
            var stale = new List<Image>();
            foreach (Image img in m_FrameControls.Keys)
            {
                bool found = false;
                foreach (Image current in m_ImageSeries)
                {
                    if (current == img)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                    stale.Add(img);
            }
            foreach (Image img in stale)
                RemoveFrameControl(img);
            foreach (var pair in m_FrameControls)
            {
                var rect = GetRectangleForImage(pair.Key);
                // Offsets by the scroll position because child locations are in client
                // coordinates, while GetRectangleForImage gives positions in content coordinates.
                pair.Value.Location = new System.Drawing.Point(rect.X, rect.Y - VerticalScroll.Value);
            }
            bottomUpdateTimer.Start();
        }

        /// <summary>
        /// Example: three frames 100, 80 and 100 pixels high place the panel at y = 280, so the
        /// scrollable height covers all frames.
        /// </summary>
        void UpdateBottomControl()
        {
            __lock_update = true;
            int height = 0;
            if (m_ImageSeries != null)
            {
                foreach (Image img in m_ImageSeries)
                {
                    height += ThumbnailMaker.SmallImageSize(img, SerializableSettings<UISettings>.Instance.FrameThumbnailSize).Height;
                }
            }
            m_BottomPanel.Location = new System.Drawing.Point(0, height);
            __lock_update = false;
        }

        private Panel m_BottomPanel;

        private ImageSeries m_ImageSeries;

        private List<Image> selectedImages = new List<Image>();

        private IMainSplitLayout m_mainSplitLayout;

        private bool __lock_update = false;

        private bool __removing_control = false;

        private System.Threading.SynchronizationContext m_Context;

        private Dictionary<Image, FrameThumbnailControl> m_FrameControls = new Dictionary<Image, FrameThumbnailControl>();
        private static Timer s_LoadFramesTimer;

        /// <summary>
        /// The static timer is created only by the first instance and keeps running for all later
        /// ones.
        /// </summary>
        public SeriesShowControl(IMainSplitLayout mainSplitLayout)
        {
            if (s_LoadFramesTimer == null)
            {
                s_LoadFramesTimer = new Timer();
                s_LoadFramesTimer.Interval = 500;
                s_LoadFramesTimer.Tick += (a, b) => OnLoadTimer();
                s_LoadFramesTimer.Start();
            }

            m_mainSplitLayout = mainSplitLayout;

            // Makes the control 16 pixels wider than the configured thumbnail size.
            Width = SerializableSettings<UISettings>.Instance.FrameThumbnailSize + 16;
            m_Context = System.Threading.SynchronizationContext.Current;
            LoadTimerTick += SeriesShowControl_LoadTimerTick;
            AutoScroll = true;
            VerticalScroll.Visible = false;
            BackColor = System.Drawing.Color.Black;
            Disposed += SeriesShowControl_Disposed;
            Scroll += SeriesShowControl_UpdateInView;
            SizeChanged += SeriesShowControl_UpdateInView;
            LostFocus += SeriesShowControl_LostFocus;

            // Lets the control take focus, which the LostFocus handler relies on.
            SetStyle(ControlStyles.Selectable, true);

            m_BottomPanel = new Panel();
            m_BottomPanel.Size = new System.Drawing.Size(3, 3);
            Controls.Add(m_BottomPanel);
            bottomUpdateTimer.Interval = 300;
            bottomUpdateTimer.Tick += bottomUpdateTimer_Tick;
        }

        void bottomUpdateTimer_Tick(object sender, EventArgs e)
        {
            bottomUpdateTimer.Stop();
            UpdateBottomControl();
        }

        void SeriesShowControl_LostFocus(object sender, EventArgs e)
        {
            // Disposing a thumbnail during removal can move focus away; this takes it back only
            // while a removal is in progress.
            if (__removing_control)
                Focus();
        }

        void SeriesShowControl_UpdateInView(object sender, EventArgs e)
        {
            if (__lock_update)
                return;
            UpdateInView();
        }

        void SeriesShowControl_Disposed(object sender, EventArgs e)
        {
            LoadTimerTick -= SeriesShowControl_LoadTimerTick;
        }

        void SeriesShowControl_LoadTimerTick(object sender, EventArgs e)
        {
            try
            {
                // Send runs UpdateInView synchronously on the main context; any exception is
                // swallowed so a failing refresh does not escape the timer tick.
                MultiVoxInstance.MainContext.Send(a => UpdateInView(), null);
            }
            catch
            {
            }
        }

        private System.Drawing.Rectangle GetRectangleForImage(Image image)
        {
            // The strip counts as scrolling when the bottom panel reaches the control's height or
            // the view is already scrolled; thumbnails are then left-aligned instead of centred.
            bool hasScroll = m_BottomPanel.Bottom >= Height;
            if (!hasScroll)
            {
                hasScroll = VerticalScroll.Value != 0;
            }
            int vertical = 0;
            // The Y position is the sum of the heights of all frames before the image; an image
            // not in the series gets the total height of every frame.
            foreach (Image current in m_ImageSeries)
            {
                if (current == image)
                    break;
                vertical += ThumbnailMaker.SmallImageSize(current, SerializableSettings<UISettings>.Instance.FrameThumbnailSize).Height;
            }
            var size = ThumbnailMaker.SmallImageSize(image, SerializableSettings<UISettings>.Instance.FrameThumbnailSize);
            if (!hasScroll)
            {
                // Example: width 116 and thumbnail width 100 give x = 8.
                return new System.Drawing.Rectangle((Width - size.Width) / 2, vertical, size.Width, size.Height);
            }
            return new System.Drawing.Rectangle(0, vertical, size.Width, size.Height);
        }

        private Control MakeFrameControl(Image image)
        {
            // The control is stored before positioning so that callers and later lookups find it
            // through m_FrameControls.
            m_FrameControls[image] = new FrameThumbnailControl(image);
            var rect = GetRectangleForImage(image);
            m_FrameControls[image].Size = rect.Size;
            m_FrameControls[image].Location = new System.Drawing.Point(rect.X, rect.Y - VerticalScroll.Value);

            m_FrameControls[image].MouseDown += FrameControl_MouseDown;
            m_FrameControls[image].MouseDoubleClick += FrameControl_MouseDoubleClick;
            m_FrameControls[image].MouseWheel += FrameControl_MouseWheel;

            m_FrameControls[image].InitSeriesContextMenu();
            Controls.Add(m_FrameControls[image]);
            // Recreated thumbnails pick up the selection and highlight kept by this control, so
            // scrolling away and back does not lose them.
            if (selectedImages.Contains(image))
            {
                m_FrameControls[image].Selected = true;
            }
            if (highlightedImages != null)
            {
                m_FrameControls[image].Highlighted = Array.IndexOf(highlightedImages, image) >= 0;
            }
            return m_FrameControls[image];
        }

        private void FrameControl_MouseDown(object sender, MouseEventArgs e)
        {
            var fc = sender as FrameThumbnailControl;
            // Only Ctrl on its own extends the selection; any other modifier combination replaces
            // it with the clicked image.
            if (ModifierKeys == Keys.Control)
            {
                selectedImages.Add(fc.Image);
                fc.Selected = true;
                if (SelectedImagesChanged != null)
                    SelectedImagesChanged(this, EventArgs.Empty);
            }
            else
            {
                SelectedImages = new[] { fc.Image };
            }
        }

        private void FrameControl_MouseWheel(object sender, MouseEventArgs e)
        {
            // Refreshes immediately on wheel input instead of waiting for the next timer tick.
            SeriesShowControl_LoadTimerTick(this, null);
        }

        private void RemoveFrameControl(Image image)
        {
            // The indexer requires the key to exist; every caller checks ContainsKey or enumerates
            // existing keys first.
            var fc = m_FrameControls[image];
            if (fc != null)
            {
                // Handlers are detached before disposal so the disposed control no longer refers
                // back to this one.
                __removing_control = true;
                fc.MouseDoubleClick -= FrameControl_MouseDoubleClick;
                fc.MouseWheel -= FrameControl_MouseWheel;
                fc.MouseDown -= FrameControl_MouseDown;
                fc.Dispose();
                m_FrameControls.Remove(image);
                __removing_control = false;
            }
        }


        private void UpdateInView()
        {
            UpdateInView(SerializableSettings<UISettings>.Instance.FrameViewCountOfFramesPerSessionCreate);
        }

        private void UpdateInView(int countOfMake)
        {
            // Hidden strips do no work; the next timer tick after the control becomes visible runs
            // the update.
            if (!Visible)
                return;
            bool hasScroll = m_BottomPanel.Bottom >= Height;
            if (!hasScroll)
            {
                hasScroll = VerticalScroll.Value != 0;
            }
            int vertical = 0;
            SuspendLayout();
            if (m_ImageSeries != null)
            {
                foreach (Image img in m_ImageSeries)
                {
                    var size = ThumbnailMaker.SmallImageSize(img, SerializableSettings<UISettings>.Instance.FrameThumbnailSize);
                    vertical += size.Height;

                    System.Drawing.Rectangle rect;
                    if (!hasScroll)
                    {
                        rect = new System.Drawing.Rectangle((Width - size.Width) / 2, vertical, size.Width, size.Height);
                    }
                    else
                    {
                        rect = new System.Drawing.Rectangle(0, vertical, size.Width, size.Height);
                    }
                    var vb = ClientRectangle;
                    // Widens the visible area by the pre-cache count times the thumbnail size on
                    // every side; for example, 2 and 100 give a 200-pixel margin above and below.
                    vb.Inflate(SerializableSettings<UISettings>.Instance.FrameViewPreCacheCount * SerializableSettings<UISettings>.Instance.FrameThumbnailSize, SerializableSettings<UISettings>.Instance.FrameViewPreCacheCount * SerializableSettings<UISettings>.Instance.FrameThumbnailSize);

                    rect.Location = new System.Drawing.Point(rect.Location.X, rect.Location.Y - VerticalScroll.Value);
                    rect.Intersect(vb);
                    if (rect.Width > 0 && rect.Height > 0)
                    {
                        if (!m_FrameControls.ContainsKey(img))
                        {
                            // At most countOfMake thumbnails are created per call; frames left
                            // over are created on later calls, so a large series loads over
                            // several timer ticks.
                            if (countOfMake > 0)
                            {
                                var fc = MakeFrameControl(img);
                                countOfMake--;
                            }
                        }
                        else
                        {
                            // Existing thumbnails only have X adjusted, which handles switching
                            // between centred and left-aligned layouts.
                            if (m_FrameControls[img].Location.X != rect.Location.X)
                                m_FrameControls[img].Location = new System.Drawing.Point(rect.Location.X, m_FrameControls[img].Location.Y);
                        }
                    }
                    else
                    {
                        if (m_FrameControls.ContainsKey(img))
                        {
                            // Thumbnails outside the widened area are disposed, so the number of
                            // live controls stays bounded by the view size.
                            RemoveFrameControl(img);
                        }
                    }
                }
            }
            ResumeLayout();
        }

        private void FrameControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            FrameThumbnailControl fc = (FrameThumbnailControl)sender;
            if (FramePerformAction != null)
                FramePerformAction(m_mainSplitLayout, fc.Image);
        }
    }
}
