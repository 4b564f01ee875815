/*
 * Draws a series thumbnail: the base class renders the frame, and OnPaint adds overlay text built
 * from modality-specific dataset tags, plus a representative-series marker, a key-series icon, an
 * unsaved-image warning and the frame count. Init must run from each constructor, because it
 * builds the overlay text, stores the frame and series, and subscribes to series, settings and
 * timer events. Dispose removes those same subscriptions through the stored series. Frame add and
 * remove events only raise a flag; a single static timer shared by every instance turns that flag
 * into a repaint. Drawing resources live in static fields shared by all instances.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Welsario.Imaging;
using System.Drawing;
using Welsario.Framework;
using Welsario.MultiVox.Info;
using Welsario.MultiVox.Base.EVAExpert;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Base;
using Welsario.Framework.States;
using Welsario.MultiVox.SeriesBrowserControl.Properties;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.SeriesBrowserControl
{
    public class SeriesControl : FrameThumbnailControl
    {
        /// <summary>
        /// Shared by all instances and loaded once in the static constructor; OnPaint only reads
        /// them.
        /// </summary>
        static Bitmap presentativeImage;
        static Brush backThumbBrush = new SolidBrush(Color.FromArgb(100, Color.White));

       
        static System.Drawing.Image exclamationImage;
        static StringFormat framesCountStringFormat;

        private int destSize = 128;
        static System.Drawing.Image Image_Delete;
        static System.Drawing.Image keyImage;
        bool showFramesCount = true;
        bool showSeriesKey = true;

        /// <summary>
        /// Created lazily by the first Init and never replaced, so every instance hooks its Tick
        /// handler onto this one 300 ms timer.
        /// </summary>
        static Timer m_UpdateTimer;

        static Font thumbnailFont;
        static Font overlayFont;
        static Brush overlayBackFontBrush;
        static Brush overlayFontBrush;
        static Brush thumbnailFontBrush;
        /// <summary>
        /// Raised by frame add and remove events and cleared on the next timer tick, so a burst of
        /// changes costs at most one repaint per tick.
        /// </summary>
        bool __invalidateNeeded;
        Image frame;
        ImageSeries series;
        string thumbnailShortText;
        string thumbnailFullText;

        /// <summary>
        /// The overlay font and colours are read only here, so they keep their startup values. The
        /// thumbnail font and brush are refreshed by the handler below; it is attached before any
        /// instance exists, so it runs ahead of the instance handlers that only invalidate.
        /// </summary>
        static SeriesControl()
        {
            presentativeImage = Resources.presentative;
            exclamationImage = Resources.Image_Warning;
            framesCountStringFormat = new StringFormat();
            Image_Delete = Resources.Image_Delete;
            keyImage = Resources.Image_Key;

            thumbnailFont = SerializableSettings<LocalSettings>.Instance.ThumbnailsFont;
            overlayFont = SerializableSettings<Welsario.MultiVox.Configuration.LocalSettings>.Instance.OverlayFont;
            overlayBackFontBrush = new SolidBrush(Color.Black);
            overlayFontBrush = new SolidBrush(SerializableSettings<Welsario.MultiVox.Configuration.LocalSettings>.Instance.OverlayColor);
            thumbnailFontBrush = new SolidBrush(SerializableSettings<LocalSettings>.Instance.ThumbnailsFontColor);
            // Far alignment on both axes puts the frame count in the bottom-right corner of
            // whatever rectangle it is drawn into.
            framesCountStringFormat.Alignment = StringAlignment.Far;
            framesCountStringFormat.LineAlignment = StringAlignment.Far;

            SerializableSettings<LocalSettings>.Instance.ThumbnailsFontColorChanged += delegate
            {
                thumbnailFont = SerializableSettings<LocalSettings>.Instance.ThumbnailsFont;
                thumbnailFontBrush = new SolidBrush(SerializableSettings<LocalSettings>.Instance.ThumbnailsFontColor);
            };
        }

        /// <summary>
        /// Sizes the control from the preview-size setting and follows later changes to it, and
        /// also enables dragging the series, unlike the fixed-size constructor below.
        /// </summary>
        public SeriesControl(Image frame)
            : base(frame, SerializableSettings<Welsario.MultiVox.Configuration.LocalSettings>.Instance.PreviewImageSize)
        {
            this.frameDisplayState.DragSeries.Item = true;
            this.ShowFrameIndex = false;
            
            Init(frame, true, SerializableSettings<Welsario.MultiVox.Configuration.LocalSettings>.Instance.PreviewImageSize);

            this.ContextMenuStrip = new ImageContextMenuStrip(frame);
        }
        /// <summary>
        /// Keeps the given size: Init gets useAutoSize false, so preview-size changes are not
        /// followed.
        /// </summary>
        public SeriesControl(Image frame, int size)
            : base(frame, size)
        {
            this.ShowFrameIndex = false;

            Init(frame, false, size);

            this.ContextMenuStrip = new ImageContextMenuStrip(frame);
        }

        public bool ShowFramesCount
        {
            get { return showFramesCount; }
            set { showFramesCount = value; }
        }

        public bool ShowSeriesKey
        {
            get { return showSeriesKey; }
            set { showSeriesKey = value; }
        }

        public Image Frame
        {
            get { return frame; }
        }

        public bool Active
        {
            get { return this.Selected; }
            set
            {
                // Assigns Selected only when the value actually differs.
                if (Active == value) return;

                this.Selected = value;               
            }
        }

        public ImageSeries Series
        {
            get { return series; }
        }

        /// <summary>
        /// Forwards to SelectedChanged, so subscribers are told whenever Selected changes,
        /// including through Active.
        /// </summary>
        public event EventHandler ActiveChanged
        {
            add { this.SelectedChanged += value; }
            remove { this.SelectedChanged -= value; }
        }

        private void Init(Image frame, bool useAutoSize, int size)
        {
            // Overlay text is built only when the series carries an Information object and the
            // frame has a dataset; otherwise both text fields stay null and OnPaint draws no
            // overlay text.
            if (frame.Series != null && frame.Series.InfoEx is Welsario.MultiVox.Info.Information && frame.DataSet != null)
            {
                Information info = (Information)frame.Series.InfoEx;            

                if (!String.IsNullOrEmpty(info.Modality) && SerializableSettings<Welsario.MultiVox.Configuration.LocalSettings>.Instance.ModalityThumbnailTags.ContainsKey(info.Modality))
                {
                    uint[] tags = SerializableSettings<Welsario.MultiVox.Configuration.LocalSettings>.Instance.ModalityThumbnailTags[info.Modality];

                    StringBuilder builderLong = new StringBuilder();
                    StringBuilder builder = new StringBuilder();

                    // Each present tag adds one line to both builders. The short copy is cut to
                    // ThumbWordWrap characters: with a limit of 10, a 14-character value keeps
                    // only its first 10 characters, while a value of 10 or fewer stays whole.
                    // Missing tags add no line.
                    foreach (uint tag in tags)
                    {
                        if (frame.DataSet.GetData(tag) != null)
                        {
                            String str = frame.DataSet.GetData(tag).ToString();

                            builderLong.AppendLine(str);

                            if (str.Length > SerializableSettings<Welsario.MultiVox.Configuration.LocalSettings>.Instance.ThumbWordWrap)
                            {
                                builder.AppendLine(str.Substring(0, SerializableSettings<Welsario.MultiVox.Configuration.LocalSettings>.Instance.ThumbWordWrap));
                            }
                            else
                            {
                                builder.AppendLine(str);
                            }   
                        }
                    }

                    this.thumbnailFullText = builderLong.ToString();
                    this.thumbnailShortText = builder.ToString();
                }
            }

            frameDisplayState.FocusOnMouseDown.Item = false;

            // The static timer is started once and then shared, so later instances only add their
            // Tick handler.
            if (m_UpdateTimer == null)
            {
                m_UpdateTimer = new Timer() { Interval = 300 };
                m_UpdateTimer.Start();
            }

            destSize = size;

            this.frame = frame;
            this.series = frame.Series;

            // CompleteChanged is watched only while the series is incomplete, and
            // Series_CompleteChanged drops the handler once completion arrives.
            if(!frame.Series.Complete)
                frame.Series.CompleteChanged += Series_CompleteChanged;

            SerializableSettings<Welsario.MultiVox.Configuration.LocalSettings>.Instance.ActiveBorderColorChanged += Instance_ActiveBorderColorChanged;            

            m_UpdateTimer.Tick += m_UpdateTimer_Tick;

            if (useAutoSize) SerializableSettings<Welsario.MultiVox.Configuration.LocalSettings>.Instance.PreviewImageSizeChanged += Instance_PreviewImageSizeChanged;

            SerializableSettings<LocalSettings>.Instance.ThumbnailsFontColorChanged += Instance_ThumbnailsFontColorChanged;

            // FrameRemoved gets two handlers: one flags a repaint, the other replaces the
            // displayed image if that frame was removed.
            frame.Series.FrameAdded += SeriesCountChanged;
            frame.Series.FrameRemoved += SeriesCountChanged;
            frame.Series.FrameRemoved += Series_FrameRemoved;
            frame.Series.SeriesDbInfoChanged += Series_SeriesDbInfoChanged;

            // The EVA label and its menu are added only when the expert manager returns at least
            // one item for this series.
            var items = EVAExpertManager.GetItemsForSeries(frame.Series);
            if (items.Length != 0)
                SetupExpertItems(items);
        }

        void SetupExpertItems(IExpertItem[] expertItems)
        {
            Label label = new Label()
            {
                Text = "EVA",
                AutoSize = true,

                Anchor = AnchorStyles.Bottom | AnchorStyles.Left,
                TextAlign = ContentAlignment.BottomLeft,
                Cursor = Cursors.Hand,
            };

            this.Controls.Add(label);
            // Placed 6 px from the bottom-left corner; the Bottom and Left anchors keep it there
            // when the control is resized.
            label.Location = new Point(6, Height - label.Height - 6);

            ContextMenuStrip menuStrip = new ContextMenuStrip();

            foreach (IExpertItem expertItem in expertItems)
            {
                var tsmi = new ToolStripMenuItem(expertItem.Name);
                // The expert item is kept in Tag so that tsmi_Click can find it again when the
                // entry is clicked.
                tsmi.Tag = expertItem;
                tsmi.Click += tsmi_Click;
                menuStrip.Items.Add(tsmi);
            }
            label.ContextMenuStrip = menuStrip;
            label.Click += label_Click;
        }

        void tsmi_Click(object sender, EventArgs e)
        {
            // The Tag holds an IExpertItem but is cast to ISeriesItem, so only items that also
            // implement ISeriesItem load the series; any other click does nothing.
            ISeriesItem seriesItem = ((ToolStripMenuItem)sender).Tag as ISeriesItem;
            if (seriesItem != null)
                seriesItem.LoadSeries(this.Series);
        }

        void label_Click(object sender, EventArgs e)
        {
            Control control = (Control)sender;

            // Opens the label's menu at its bottom-right corner, in the label's own coordinates.
            control.ContextMenuStrip.Show(control, control.Width, control.Height);
        }

        void Series_SeriesDbInfoChanged(object sender, EventArgs e)
        {
            // The repaint is queued through Post on the main context instead of running on
            // whichever thread raised the event.
            MultiVoxInstance.MainContext.Post(delegate { this.Invalidate(); }, null);
        }       

        void Series_FrameRemoved(object sender, ImageEventArgs e)
        {
            // If the displayed frame was removed, the first remaining frame is shown instead; when
            // the series is empty, the image is left unchanged.
            if (base.Image == e.Image && this.Series.Count > 0)
                base.Image = this.Series[0];
        }

        void SeriesCountChanged(object sender, ImageEventArgs e)
        {
            __invalidateNeeded = true;
        }

        void Instance_PreviewImageSizeChanged(object sender, EventArgs e)
        {
            // Comparing against destSize skips the resize when the setting is raised without a
            // real change.
            if (destSize != SerializableSettings<Welsario.MultiVox.Configuration.LocalSettings>.Instance.PreviewImageSize)
            {
                destSize= SerializableSettings<Welsario.MultiVox.Configuration.LocalSettings>.Instance.PreviewImageSize;
                RelativeSize = destSize;
            }
        }

        void m_UpdateTimer_Tick(object sender, EventArgs e)
        {
            // Clearing the flag before invalidating means a change arriving during this tick is
            // picked up on the next one.
            if (__invalidateNeeded)
            {
                __invalidateNeeded = false;
                base.Invalidate();
            }
        }

   
        void Instance_ActiveBorderColorChanged(object sender, EventArgs e)
        {
            base.Invalidate();
        }       

        protected override void Dispose(bool disposing)
        {
            // The menu is disposed and the property cleared, so a second Dispose call skips this
            // block.
            if (ContextMenuStrip != null)
            {
                ContextMenuStrip.Dispose();
                ContextMenuStrip = null;
            }

            // The series field is used for unsubscribing. Setting frame to null at the end means a
            // repeated Dispose does not detach the handlers again.
            if (frame != null)
            {
                series.FrameAdded -= SeriesCountChanged;
                series.FrameRemoved -= SeriesCountChanged;
                series.SeriesDbInfoChanged -= Series_SeriesDbInfoChanged;
                series.FrameRemoved -= Series_FrameRemoved;
                series.CompleteChanged -= Series_CompleteChanged;

                Welsario.Framework.SerializableSettings<LocalSettings>.Instance.ThumbnailsFontColorChanged -= Instance_ThumbnailsFontColorChanged;
                Welsario.Framework.SerializableSettings<Welsario.MultiVox.Configuration.LocalSettings>.Instance.PreviewImageSizeChanged -= Instance_PreviewImageSizeChanged;

                m_UpdateTimer.Tick -= m_UpdateTimer_Tick;
                Welsario.Framework.SerializableSettings<Welsario.MultiVox.Configuration.LocalSettings>.Instance.ActiveBorderColorChanged -= Instance_ActiveBorderColorChanged;               

                frame = null;
            }

            base.Dispose(disposing);
        }

        void Instance_ThumbnailsFontColorChanged(object sender, EventArgs e)
        {
            // Passing true also invalidates child controls such as the EVA label.
            base.Invalidate(true);
        }

        void Series_CompleteChanged(object sender, EventArgs e)
        {
            // Detaches only once the series reports Complete; earlier notifications leave the
            // handler attached.
            if (((ImageSeries)sender).Complete)
                series.CompleteChanged -= Series_CompleteChanged;
        }

        /// <summary>
        /// Init turns off focus on mouse down, so a click activates the control here before base
        /// handling runs.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!this.Active)
            {
                Active = true;
            }

            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {            
            base.OnPaint(pe);

          
            if (!String.IsNullOrEmpty(this.thumbnailShortText))
            {
                // The text is drawn twice, black and then coloured, one pixel apart, which gives a
                // shadow. For a 128 px wide control and text 40 px wide, the black pass starts at
                // x 82, y 4 and the coloured pass at x 83, y 5, right-aligned near the top.
                SizeF size = pe.Graphics.MeasureString(this.thumbnailShortText, overlayFont);

                pe.Graphics.DrawString(this.thumbnailShortText, overlayFont, overlayBackFontBrush, (this.Width - size.Width - 6), 4);
                pe.Graphics.DrawString(this.thumbnailShortText, overlayFont, overlayFontBrush, (this.Width - size.Width - 5), 5);
            }
       

            if (SeriesDbInfoHelper.IsPresentative(Series))
            {
                pe.Graphics.DrawImage(presentativeImage, 6, 6, 16, 16);
            }


            if (showSeriesKey && Series.SeriesDbInfo != null && Series.SeriesDbInfo.GetAttribute("KeySeries") != string.Empty)
            {
                
                // Image.Width and Height are integers, so the centring uses integer division: a 16
                // px icon on a 128 px control lands at 56.
                pe.Graphics.DrawImage(keyImage, new PointF((this.Width - keyImage.Width) / 2, (this.Height - keyImage.Height) / 2));
            }


            if (Series.SeriesDbInfo != null && Series.SeriesDbInfo.GetAttribute("NotSavedImage") == "True")
            {
                pe.Graphics.DrawImage(exclamationImage, new PointF(4, 4));
            }

            // rectS is inset by 3.5 px and rectW by 5 px. With far alignment, the text drawn into
            // rectS sits 1.5 px further toward the bottom-right.
            if (showFramesCount)
            {
                RectangleF rectW = this.ClientRectangle;
                rectW.Inflate(-5, -5);

                RectangleF rectS = this.ClientRectangle;
                rectS.Inflate(-3.5f, -3.5f);

                // With the grayscale palette, white caption text goes on a black box sized by
                // MeasureString and anchored at rectS's bottom-right. Otherwise a translucent
                // white copy in rectS sits behind the coloured copy in rectW, forming a halo.
                if (SerializableSettings<Welsario.Imaging.LocalSettings>.Instance.UseGrayscalePalette)
                {
                    SizeF sizeF = pe.Graphics.MeasureString(Series.Count.ToString(), SystemFonts.CaptionFont, PointF.Empty, framesCountStringFormat);

                    pe.Graphics.FillRectangle(Brushes.Black, rectS.Right - sizeF.Width, rectS.Bottom - sizeF.Height, sizeF.Width, sizeF.Height);
                    pe.Graphics.DrawString(Series.Count.ToString(), SystemFonts.CaptionFont, Brushes.White, rectS, framesCountStringFormat);
                }
                else
                {                    
                    pe.Graphics.DrawString(Series.Count.ToString(), thumbnailFont, backThumbBrush, rectS, framesCountStringFormat);
                    pe.Graphics.DrawString(Series.Count.ToString(), thumbnailFont, thumbnailFontBrush, rectW, framesCountStringFormat);
                }
            }
        }
    }
}
