/*
 * Adds edit tools for image series windows. One EditControl does the editing work. The controller
 * forwards window frame changes and active-image count changes to it, and exposes its context menu
 * and click handlers as Perform methods. A thin-series submenu is also added to image context
 * menus: picking an entry builds a thinned copy of the image's series and adds it to the default
 * series list. Crop results reach subscribers through ImageCropped, which the control raises via
 * OnImageCropped.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
 
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.MultiVox.Base;
using Welsario.Imaging.Windows;
using Welsario.Framework;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Dialogs;
using Welsario.Imaging.Overlay;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;

#endregion

namespace Welsario.MultiVox.BaseControllers
{
    public class EditController : GroupController<IImageSeriesContainer>
    {
        #region Public Events

        public event EventHandler<CropArgs> ImageCropped = null;

        #endregion

        #region Ctor

        public EditController() : base()
        {
            // m_Control is created by its field initializer before this body runs. The back
            // reference lets the control call OnImageCropped.
            m_Control.Controller = this;

            // FilterContextMenu then receives each built collection together with the image it is
            // built for.
            MultiVoxInstance.ImageContextBuilder.AddHandler(FilterContextMenu);
        }

        private void FilterContextMenu(ToolStripItemCollection collection, Image image)
        {
            // The tag-type check means a collection that already holds a thin-series item is left
            // unchanged.
            if (collection.OfType<ToolStripMenuItem>().Where(w => w.Tag is ThinSeriesMenuItemTag).Count() == 0)
            {
                var mi_CrNew = new ToolStripMenuItem(Properties.Resources.String_ThinSeries, null);
                mi_CrNew.Tag = new ThinSeriesMenuItemTag();

                // Pairs each item with its position and keeps only the separators. For example,
                // for [A, sep, B, C, sep, D] the separator positions are 1 and 4.
                var sps = collection.OfType<ToolStripItem>().Select((w, ind) => new { Item = w, Index = ind }).
                    Where(w => w.Item is ToolStripSeparator).ToArray();

                // With two or more separators, the item goes at the second separator's position
                // minus one. In the example above that is index 3, giving [A, sep, B, new, C, sep,
                // D]. With fewer separators it goes at the end.
                if (sps.Length >= 2)
                {
                    collection.Insert(sps[1].Index - 1, mi_CrNew);
                }
                else
                {
                    collection.Add(mi_CrNew);
                }

                // Each count becomes one submenu entry whose tag carries the image's series and
                // that count.
                int[] curthings = new int[] { 100, 200, 500, 750 };

                foreach (int item in curthings)
                {
                    var mi_Ct = new ToolStripMenuItem(String.Format(Properties.Resources.String_ThinSeries_Frames, item));
                    mi_Ct.Tag = new ThinSeriesMenuItemTag() { Series = image.Series, FramesThinCount = item };
                    mi_Ct.Click += new EventHandler(mi_Click);

                    mi_CrNew.DropDownItems.Add(mi_Ct);
                }
            }
        }

        void mi_Click(object sender, EventArgs e)
        {
            var mi = (ToolStripMenuItem)sender;
            var tag = (ThinSeriesMenuItemTag)mi.Tag;

            // Frames are later removed from this new series, which is built from a clone, not from
            // the series held in the tag.
            var new_series = new ImageSeries(((ImageSeries)tag.Series.Clone()).ToArray());

            // This is called before ThinTo, so it sees the copy with every frame still in it.
            Welsario.MultiVox.Base.SeriesDbInfoHelper.StoreRealFrameIndices(new_series);

            ThinTo(new_series, tag.FramesThinCount);

            // InfoEx is set here only when the source info is an Information.
            if (tag.Series.InfoEx is Welsario.MultiVox.Info.Information)
            {
                new_series.InfoEx = BaseControllers.FilterBox.FilterBoxForm.SameStudySeriesInfo(tag.Series.InfoEx as Welsario.MultiVox.Info.Information);
            }

            ImageSeriesList.Default.Add(new_series);
        }

        /// <summary>
        /// Each pass of the inner loop removes every second frame starting at index 1. Passes
        /// repeat while more than p frames remain. The step i--, i+=2 moves i by one, which after a
        /// removal lands on the next odd original position. For example, with 10 frames and p = 4,
        /// the first pass removes original frames 1, 3, 5, 7 and 9, leaving 5. The second pass
        /// removes two more, leaving 3, so the result can end below p.
        /// </summary>
        private void ThinTo(ImageSeries new_series, int p)
        {
            while(new_series.Count > p)
            {
                for (int i = 1; i < new_series.Count; i--, i+=2)
                {
                    new_series.Remove(i);
                }
            }
        }
        
        #endregion

        #region Fields

        private EditControl m_Control = new EditControl();
        
        #endregion

        #region Properties

        public MeasurementsController MeasurementsController
        {
            get
            {
                return m_Control.MeasurementsController;
            }
            set
            {
                m_Control.MeasurementsController = value;
            }
        }

        #endregion

        #region GroupController<IImageSeriesContainer> Members

        /// <summary>
        /// UnRegisterWindow removes this same handler.
        /// </summary>
        protected override void RegisterWindow(IImageSeriesContainer window)
        {
            window.FrameChanged += new EventHandler(window_FrameChanged);
        }

        protected override void UnRegisterWindow(IImageSeriesContainer window)
        {
            window.FrameChanged -= window_FrameChanged;
        }

        void window_FrameChanged(object sender, EventArgs e)
        {
            IImageSeriesContainer wnd = (IImageSeriesContainer)sender;

            m_Control.OnFrameChanged(wnd);
        }

        /// <summary>
        /// A new dictionary is built on each read. The Edit category maps to the drop-down of the
        /// control's first context menu item, which must be a ToolStripMenuItem.
        /// </summary>
        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get
            {
                return new Dictionary<MenuCategory, ToolStripItemCollection>() { { MenuCategory.Edit, ((ToolStripMenuItem)(m_Control.contextMenuStrip.Items[0])).DropDownItems } };
            }
        }

        protected override void OnActiveImagesCountChanged()
        {
            m_Control.OnActiveImagesCountChanged();
        }

        public override UserControl UserControl
        {
            get { return m_Control; }
        } 
        #endregion

        #region Public Methods

        public void CropFrame<T>() where T:Shape
        { 
            m_Control.CropFrame<T>();
        }

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        internal void OnImageCropped(CropArgs args)
        {
            if(ImageCropped != null)
                    ImageCropped(this, args);
        }

        /// <summary>
        /// The Perform methods run the control's own click handlers with this controller as sender
        /// and empty arguments.
        /// </summary>
        public void PerformDeleteSelectedFrames()
        {
            m_Control.toolStripMenuItem_RemoveSelectedFrames_Click(this, EventArgs.Empty);
        }
        public void PerformDeleteFramesBefore()
        {
            m_Control.toolStripMenuItem_RemovePrevFrames_Click(this, EventArgs.Empty);
        }
        public void PerformDeleteFramesAfter()
        {
            m_Control.toolStripMenuItem_RemoveNextFrames_Click(this, EventArgs.Empty);
        }

        public void PerformPasteFrames()
        {
            m_Control.toolStripButton_PasteFrames_Click(this, EventArgs.Empty);
        }
        public void PerformCopyFrames()
        {
            m_Control.toolStripButton_CopyFrames_Click(this, EventArgs.Empty);
        }

        public class CropArgs : EventArgs
        {
            ImageSeries series = null;
            public ImageSeries Series
            {
                get
                {
                    return series;
                }
            }

            public CropArgs(ImageSeries series)
            {
                this.series = series;
            }
        }

        #endregion

        public void PerformCropRectangle()
        {
            m_Control.toolStripMenuItem_CropFrame_Rectangle_Click(this, EventArgs.Empty);
        }

        public void PerformCropEllipse()
        {
            m_Control.toolStripMenuItem_CropFrame_Ellipse_Click(this, EventArgs.Empty);
        }

        public void PerformCropPolygon()
        {
            m_Control.toolStripMenuItem_CropFrame_Polygon_Click(this, EventArgs.Empty);
        }

        public void PerformCropCurve()
        {
            m_Control.toolStripMenuItem_CropFrame_ClosedCurve_Click(this, EventArgs.Empty);
        }

        public void PerformMetricScale()
        {
            m_Control.toolStripButton_MetricScale_Click(this, EventArgs.Empty);
        }

        public void PerformCopyToClipboard()
        {
            // Each SetImage call replaces the clipboard contents, so with several exportable
            // windows the last one remains.
            foreach (var item in ActiveWindows)
            {
                var export = item as IExportContainer;

                if (export != null && export.GetExportSize() != System.Drawing.Size.Empty)
                {
                    using (var image_buffer = export.ExportFrame())
                    {
                        // This Bitmap uses the buffer's memory through its pointer and pitch, so
                        // it must be disposed before image_buffer. The nesting of the using blocks
                        // gives that order.
                        using (var image = new System.Drawing.Bitmap(image_buffer.Width, image_buffer.Height, image_buffer.Pitch, System.Drawing.Imaging.PixelFormat.Format32bppRgb, image_buffer.MemBuffer.Pointer))
                        {
                            using (var bi = new System.Drawing.Bitmap(image.Width, image.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb))
                            {
                                using (var graphics = System.Drawing.Graphics.FromImage(bi))
                                {
                                    graphics.FillRectangle(System.Drawing.Brushes.White, 0, 0, image.Width, image.Height);

                                    System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();
                                    if (SerializableSettings<LocalSettings>.Instance.RemoveUSBackground)
                                    {
                                        if (export is ImageWnd || export is ImageWndGDI)
                                        {
                                            // Pixels with every channel from 0 to 5 become
                                            // transparent, so the white fill shows through them.
                                            ia.SetColorKey(System.Drawing.Color.FromArgb(0, 0, 0), System.Drawing.Color.FromArgb(5, 5, 5));
                                        }
                                    }

                                    graphics.DrawImage(image, new System.Drawing.Rectangle(0, 0, bi.Width, bi.Height), 0, 0, image.Width, image.Height, System.Drawing.GraphicsUnit.Pixel, ia);
                                }

                                Clipboard.SetImage(bi);
                            }
                        }
                    }
                }
            }
        }

        public void PerformCropCircle()
        {
            m_Control.ToolStripMenuItem_Circle_Click(this, EventArgs.Empty);
        }

        public void RemoveSeriesRange()
        {
            // Unlike the other Perform methods, this one passes null for both sender and
            // arguments.
            m_Control.ToolStripMenuItem_RemoveSeriesRange_Click(null, null);
        }

        /// <summary>
        /// The parent menu item carries an empty instance only so FilterContextMenu can detect it.
        /// Each child item carries the series and target count that mi_Click reads.
        /// </summary>
        private class ThinSeriesMenuItemTag
        {
            public ImageSeries Series;
            public int FramesThinCount;
        }
    }
}
