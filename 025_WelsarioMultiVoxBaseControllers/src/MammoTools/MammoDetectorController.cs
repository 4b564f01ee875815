/*
 * Adds a Tools menu entry that runs a microcalcification detector on each active image. On click,
 * each image is filtered through a DetectorFilterSession bound to its own series. The session
 * copies the source pixels into the destination buffer, then calls MicroCalcDetector.Detect with
 * the image and that buffer. The result, plus a clone of the original image, becomes a new series
 * added to ImageSeriesList.Default. DetectorFilter exposes the same session through the filter-box
 * interface with no settings control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.FilterBox;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers.MammoTools
{
    public class DetectorFilter:IFilterBase
    {
        #region IFilterBase Members

        public string Name
        {
            get { return "Mamo detector"; }
        }

        public UserControl QueryControl()
        {
            // Returns null because the detector has no editable settings here.
            return null;
        }

        public IFilterSession QuerySession(ImageSeries series)
        {
            return new DetectorFilterSession(series);
        }

        #endregion

        public class DetectorFilterSession:IFilterSession
        {
            ImageSeries series;
            public DetectorFilterSession(ImageSeries series)
            {
                this.series = series;
            }
            #region IFilterSession Members

            public ImageSeries Series
            {
                get { return series; }
            }

            /// <summary>
            /// The copy runs first, so destBuffer holds the unchanged image before Detect receives
            /// it together with the source image.
            /// </summary>
            public void FilterImage(Image sourceImage, ImageBuffer destBuffer)
            {
                // The direct buffer scope is disposed right after the copy, so it is not held
                // while detection runs.
                using (DirectBufferScope source = DirectImageBufferProxy.GetBufferScope(sourceImage.Data))
                {
                    ImageBuffer.Copy(source.Buffer, destBuffer);
                }
                MicroCalcDetector.Detect(sourceImage, destBuffer);
            }
            #endregion
        }
        #region IFilterBase Members


        public event EventHandler ParametersChanged;
        
        #endregion
    }

    public class MammoToolsController : GroupController<IImageSeriesContainer>
    {

        public MammoToolsController()
        {
            InitToolsCollection();
        }

        ToolStripItem microCalcificationDetector;

        /// <summary>
        /// A ToolStripItemCollection needs an owner strip. This unused ToolStrip fills that role
        /// until MenuItems hands the collection out.
        /// </summary>
        private readonly ToolStripItemCollection toolsCollection = new ToolStripItemCollection(new ToolStrip(), new ToolStripItem[0]);
        private void InitToolsCollection()
        {
            microCalcificationDetector = new ToolStripMenuItem(Properties.Resources.String_CalcificateDetecror);
            toolsCollection.Add(microCalcificationDetector);
            
            microCalcificationDetector.Click +=microCalcificationDetector_Click;
        }

        private void microCalcificationDetector_Click(object sender, EventArgs e)
        {
            // With no active images, a message is shown and the method returns before any series
            // is created.
            if (ActiveImages.Distinct().ToArray().Length == 0)
            {
                MessageBox.Show(MultiVoxInstance.MainForm, Properties.Resources.String_NoImagesSelected);
                return;
            }

            foreach (Image image in ActiveImages)
            {
                // Only this one image is filtered. The new series then also gets a clone of the
                // unfiltered image, so result and original sit side by side.
                var newImageSeries = FilterBoxForm.FilterSeriesFrames(new DetectorFilter.DetectorFilterSession(image.Series), new Image[] { image }, true);
                newImageSeries.Add((Image)image.Clone());
                ImageSeriesList.Default.Add(newImageSeries);
            }
        }

        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get
            {
                // A new dictionary is built on each get, but it always wraps the same
                // toolsCollection, so the one menu item is reused.
                return new Dictionary<MenuCategory, ToolStripItemCollection>() { { MenuCategory.Tools, toolsCollection} };
            }
        }

        protected override void RegisterWindow(IImageSeriesContainer window)
        {
        }

        protected override void UnRegisterWindow(IImageSeriesContainer window)
        {
        }

        public override System.Windows.Forms.UserControl UserControl
        {
            get { return null; }
        }
    }
}
