using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Welsario.Dicom.Services;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Base;
using Welsario.Windows.Forms;
using Welsario.MultiVox.FilmMaker.Properties;

namespace Welsario.MultiVox.FilmMaker.PrintQueueController
{
    /// <summary>
    /// Handles the acceptance and queuing of dicom print jobs.
    /// </summary>
    public class PrintQueueController : GroupController<IImageSeriesContainer>
    {
        ToolStripMenuItem showPrintQueueWindow;

        ToolStripItemCollection toolsCollection;

        /// <summary>
        /// Static so that only one print queue window exists across all controller instances; it is
        /// null whenever no window is open.
        /// </summary>
        static PrintQueueForm queueForm;

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintQueueController"/> class.
        /// </summary>
        public PrintQueueController ()
            : base ()
        {
            // The collection needs an owning ToolStrip; this one only holds the items until the
            // host merges them into the Tools menu.
            toolsCollection = new ToolStripItemCollection (new ToolStrip (), new ToolStripItem[0] { });
            showPrintQueueWindow = new ToolStripMenuItem (Resources.String_DICOMPrintQueue);
            toolsCollection.Add (showPrintQueueWindow);
            toolsCollection.Add (new ToolStripSeparator ());
            showPrintQueueWindow.Click += new EventHandler (showPrintQueueWindow_Click);
            // Disabled until a RIS offering film printing is known; it stays disabled if the
            // connected RIS has no PrintFilmRis.
            showPrintQueueWindow.Enabled = false;
            // Check if RIS is connected
            if (RisConnector.RisConnected)
            {
                showPrintQueueWindow.Enabled = (RisInstance.PrintFilmRis != null);
            }
            else
            {
                // If the RIS is not yet connected, enabling is deferred until its Connected event.
                RisConnector.Connected += new EventHandler (RisConnector_Connected);
            }
        }

        void showPrintQueueWindow_Click (object sender, EventArgs e)
        {
            if (queueForm == null)
            {
                queueForm = new PrintQueueForm ();
                queueForm.Disposed += new EventHandler (queueForm_Disposed);
                queueForm.Show (MultiVoxInstance.MainForm);
            }
            else
            {
                // A minimized window would stay hidden behind BringToFront alone, so it is
                // restored first.
                if (queueForm.WindowState != FormWindowState.Normal)
                    queueForm.WindowState = FormWindowState.Normal;
                queueForm.BringToFront ();
            }
        }

        void queueForm_Disposed (object sender, EventArgs e)
        {
            // Clearing the reference on dispose lets the next click create a fresh window instead
            // of showing a disposed one.
            queueForm = null;
        }

        void RisConnector_Connected (object sender, EventArgs e)
        {
            // Connected may fire off the UI thread, so the Enabled change is posted to the main
            // context; setting it directly from another thread would touch the menu item across
            // threads.
            MultiVoxInstance.MainContext.Post (delegate { showPrintQueueWindow.Enabled = RisInstance.PrintFilmRis != null; }, null);
        }

        #region IControllerBase Members

        /// <summary>
        /// Gets the dictionary containing the tools menu items of this controller.
        /// </summary>
        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get
            {
                // A new dictionary is built on each get, but it always wraps the same
                // toolsCollection instance.
                Dictionary<MenuCategory, ToolStripItemCollection> ret = new Dictionary<MenuCategory, ToolStripItemCollection> ();
                ret.Add (MenuCategory.Tools, toolsCollection);
                return ret;
            }
        }

        /// <summary>
        /// No Images so no action required
        /// </summary>
        /// <param name="window">The window.</param>
        protected override void RegisterWindow (IImageSeriesContainer window)
        { }

        /// <summary>
        /// No Images so no action required
        /// </summary>
        /// <param name="window">The window.</param>
        protected override void UnRegisterWindow (IImageSeriesContainer window)
        { }

        /// <summary>
        /// This controller has no user control.
        /// </summary>
        public override UserControl UserControl
        {
            get { return null; }
        }
        #endregion
    }
}
