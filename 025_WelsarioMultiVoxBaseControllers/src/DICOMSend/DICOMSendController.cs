/*
 * Adds a DICOM send entry to the main data menu, with sub-items that send the active images or
 * their series, plus an entry that opens the send queue. Both click paths and ExportSeries feed
 * series into one static DICOMSendForm. ExportSeries is the IDicomExportStream member, and the
 * constructor registers this instance as DicomExportInstance.DICOMSendStream. The send form is
 * created when first needed and shown if it is hidden. The queue window is also a single static
 * form. Both static fields are shared by every controller instance and go back to null when their
 * form closes, so the next request builds a new form.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Ninject;
using Welsario.MultiVox.Base;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Concurrency;

namespace Welsario.MultiVox.BaseControllers.DICOMSend
{
    public class DICOMSendController : GroupController<IImageSeriesContainer>, IDicomExportStream
    {
        /// <summary>
        /// Static, so all controller instances share one send form; null means no form is currently
        /// open.
        /// </summary>
        private static DICOMSendForm dicomSendForm;
        private static DICOMSendQueueForm dicomSendQueueForm;

        private readonly ToolStripMenuItem dicomSendItem = new ToolStripMenuItem(Properties.Resources.String_DICOMSend);
        /// <summary>
        /// Holds the top-level menu entries; the new ToolStrip only serves as the owner that this
        /// collection constructor requires.
        /// </summary>
        private readonly ToolStripItemCollection mainItemCollection = new ToolStripItemCollection(new ToolStrip(), new ToolStripItem[0]);
        private readonly ToolStripMenuItem sendSelectedImages = new ToolStripMenuItem(Properties.Resources.String_SendSelectedImages);
        private readonly ToolStripMenuItem sendSelectedSeries = new ToolStripMenuItem(Properties.Resources.String_SendSelectedSeries);
        private readonly ToolStripMenuItem dicomSendQueue = new ToolStripMenuItem(Properties.Resources.String_DICOMSendQueue);

        public DICOMSendController()
            : base()
        {
            // Each construction overwrites this registration, so the controller built last is the
            // one registered.
            DicomExportInstance.DICOMSendStream = this;

            dicomSendItem.DropDown.Items.Add(sendSelectedImages);
            dicomSendItem.DropDown.Items.Add(sendSelectedSeries);

            mainItemCollection.Add(dicomSendItem);
            mainItemCollection.Add(dicomSendQueue);

            sendSelectedImages.Click += sendSelectedImages_Click;
            sendSelectedSeries.Click += sendSelectedSeries_Click;
            dicomSendQueue.Click += dicomSendQueue_Click;
        }

        /// <summary>
        /// Items whose Enabled state follows the active images; dicomSendQueue is not listed, so
        /// the queue entry is never disabled here.
        /// </summary>
        private ToolStripMenuItem[] _MenuItems
        {
            get
            {
                return new[] { sendSelectedSeries, sendSelectedImages, dicomSendItem };
            }
        }

        /// <summary>
        /// Builds a new dictionary on each read, but around the same mainItemCollection instance
        /// every time.
        /// </summary>
        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get
            {
                return new Dictionary<MenuCategory, ToolStripItemCollection>() {
                    { MenuCategory.MainData, mainItemCollection }
                };
            }
        }

        public override UserControl UserControl
        {
            get
            {
                return null;
            }
        }


        private void dicomSendQueue_Click(object sender, EventArgs e)
        {
            ShowDICOMSendQueueForm();
        }

        /// <summary>
        /// Keeps a single queue window. The first call creates it and shows it owned by the main
        /// form. Later calls only bring it to the front, until FormClosed clears the field.
        /// </summary>
        public static void ShowDICOMSendQueueForm()
        {
            if (dicomSendQueueForm == null)
            {
                dicomSendQueueForm = new DICOMSendQueueForm();
                dicomSendQueueForm.FormClosed += dicomSendQueueForm_FormClosed;
                dicomSendQueueForm.Show(MultiVoxInstance.MainForm);
            }
            else
            {
                dicomSendQueueForm.BringToFront();
            }
        }

        private static void dicomSendQueueForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            dicomSendQueueForm = null;
        }

        /// <summary>
        /// Creates the form only when the field is null. Its FormClosed handler disposes the form
        /// and clears the field, so a later call builds a new form instead of reusing the disposed
        /// one.
        /// </summary>
        private static void InitDicomSendForm()
        {
            if (dicomSendForm == null)
            {
                dicomSendForm = new DICOMSendForm();
                dicomSendForm.FormClosed += (_, e) =>
                {
                    dicomSendForm.Dispose();
                    dicomSendForm = null;
                };
            }
        }

        private void sendSelectedSeries_Click(object sender, EventArgs e)
        {
            InitDicomSendForm();

            var images = ActiveImages;

            var series = new List<ImageSeries>();

            // Reduces the images to distinct series in first-seen order using List.Contains; e.g.
            // images from series A, A, B give [A, B].
            foreach (var image in images)
            {
                if (!series.Contains(image.Series))
                    series.Add(image.Series);
            }

            dicomSendForm.AddSeries(series.ToArray());

            if (!dicomSendForm.Visible)
            {
                dicomSendForm.Show(MultiVoxInstance.MainForm);
            }
        }

        private void sendSelectedImages_Click(object sender, EventArgs e)
        {
            InitDicomSendForm();
            var images = ActiveImages;

            // With no active images nothing is added and the form is not shown, although
            // InitDicomSendForm has already created it.
            if (images.Length > 0)
            {
                dicomSendForm.AddSeries(MakeSeriesFromEachImage(images));

                if (!dicomSendForm.Visible)
                {
                    dicomSendForm.Show(MultiVoxInstance.MainForm);
                }
            }
        }

        /// <summary>
        /// Gives each image a series of its own. The image's Clone result goes into a new
        /// ImageSeries, which takes InfoEx from the image's source series. E.g. two images from one
        /// series yield two one-image series with that series' InfoEx.
        /// </summary>
        private static ImageSeries[] MakeSeriesFromEachImage(Image[] images)
        {
            var list = new List<ImageSeries>();

            foreach (var image in images)
            {
                var series = new ImageSeries((Image)image.Clone());
                series.InfoEx = image.Series.InfoEx;
                list.Add(series);
            }

            return list.ToArray();
        }

        /// <summary>
        /// Enables the send entry and its sub-items only while at least one image is active, then
        /// lets the base class react.
        /// </summary>
        protected override void OnActiveImagesCountChanged()
        {
            dicomSendItem.Enabled = ActiveImages.Length > 0;

            foreach (var item in _MenuItems)
            {
                item.Enabled = dicomSendItem.Enabled; 
            }

            base.OnActiveImagesCountChanged();
        }

        /// <summary>
        /// No per-window state is kept, so registering and unregistering windows need no work.
        /// </summary>
        protected override void RegisterWindow(IImageSeriesContainer window)
        {
        }

        protected override void UnRegisterWindow(IImageSeriesContainer window)
        {
        }

        /// <summary>
        /// Same path as the menu actions, but for series supplied by the caller. The form is shown
        /// only if hidden, so repeated calls add to the form that is already open.
        /// </summary>
        public void ExportSeries(ImageSeries[] series)
        {
            InitDicomSendForm();

            dicomSendForm.AddSeries(series);

            if (!dicomSendForm.Visible)
            {
                dicomSendForm.Show(MultiVoxInstance.MainForm);
            }
        }
    }
}
