/*
 * Adds scanner import to the Import menu when the UseScanner setting is on. Clicking Scanner opens
 * the Vidar scanner's dialog if one was found at construction. Otherwise it uses a TWAIN scanner
 * created on first use and shared with Select scanner. The main form is disabled while scanning.
 * Each finished film becomes an image appended to one series, which is added to the default series
 * list when its first film arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.Capture.TWAIN;
using Welsario.Capture.VidarScanner;
using System.Runtime.InteropServices;
using Welsario.Imaging.Base;
using Welsario.Framework;

namespace Welsario.MultiVox.BaseControllers {

    public class ScannerController : GroupController<IControllerWindow> {

        private ToolStripItemCollection m_MenuItems;
        private ToolStripMenuItem m_ScannerMenuItem = new ToolStripMenuItem(Properties.Resources.String_ScannerController_Scanner);
        private ToolStripMenuItem m_SelectScannerMenuItem = new ToolStripMenuItem(Properties.Resources.String_ScannerController_SelectScanner);

        /// <summary>
        /// Read once in the constructor; it chooses the scan path and disables Select scanner.
        /// </summary>
        private bool m_VidarScannerFound = false;
        private Welsario.Capture.TWAIN.Scanner m_TWAINScanner = null;
        /// <summary>
        /// Series for the current scan; null means the next film starts a new series, and it is
        /// reset after each scan.
        /// </summary>
        private ImageSeries m_ImageSeries = null;

        public ScannerController() {
            // With scanning off, no menu is built and m_MenuItems stays null; MenuItems checks the
            // same setting and then returns an empty dictionary.
            if (!SerializableSettings<MultiVox.Configuration.LocalSettings>.Instance.UseScanner) {
                return;
            }
            m_MenuItems = new ToolStripItemCollection(new ToolStrip(), new ToolStripItem[] { m_ScannerMenuItem, m_SelectScannerMenuItem });

            m_ScannerMenuItem.Click += new EventHandler(m_ScannerMenuItem_Click);
            m_SelectScannerMenuItem.Click += new EventHandler(m_SelectScannerMenuItem_Click);

            m_VidarScannerFound = Welsario.Capture.VidarScanner.Scanner.Found;
            m_SelectScannerMenuItem.Enabled = !m_VidarScannerFound;
        }

        private void m_ScannerMenuItem_Click(object sender, EventArgs e) {
            MultiVoxInstance.MainForm.Enabled = false;
            if (m_VidarScannerFound) {
                // Handlers stay attached only while the modal dialog is open, and the form is
                // disposed afterwards.
                using (ScannerForm scannerForm = new ScannerForm()) {
                    scannerForm.FilmDone += form_FilmDone;
                    scannerForm.AllFilmsDone += form_AllFilmsDone;
                    scannerForm.ShowDialog();
                    m_ImageSeries = null;
                    scannerForm.FilmDone -= form_FilmDone;
                    scannerForm.AllFilmsDone -= form_AllFilmsDone;
                }
            }
            else {
                // Created once and reused, also by m_SelectScannerMenuItem_Click.
                if (m_TWAINScanner == null) {
                    m_TWAINScanner = new Welsario.Capture.TWAIN.Scanner(MultiVoxInstance.MainForm);
                }
                // For TWAIN, these handlers are removed in form_AllFilmsDone, not here.
                m_TWAINScanner.FilmDone += form_FilmDone;
                m_TWAINScanner.AllFilmsDone += form_AllFilmsDone;
                m_TWAINScanner.Scan();
                m_ImageSeries = null;
            }
            MultiVoxInstance.MainForm.Enabled = true;
        }

        private void form_FilmDone(object sender, FilmEventArgs e) {
            PixelFormat format;
            // Bit depth picks the pixel format: 8 gives Y, 12 or 16 give Y2, 24 gives BGR; films
            // of any other depth are dropped without an image.
            switch (e.Film.BitsPerPixel) {
                case 8: format = PixelFormat.Y; break;
                case 12: case 16: format = PixelFormat.Y2; break;
                case 24: format = PixelFormat.BGR; break;
                default: return;
            }

            Image image = new Image(e.Film.Size.Width, e.Film.Size.Height, format);
            // The film's raw bytes are copied as they are into the new image's buffer.
            Marshal.Copy(e.Film.Data, 0, image.Data.Pointer, e.Film.Data.Length);
            // The first film creates the series and registers it; later films are appended to it.
            if (m_ImageSeries == null) {
                m_ImageSeries = new ImageSeries(image);
                ImageSeriesList.Default.Add(m_ImageSeries);
            }
            else {
                m_ImageSeries.Add(image);
            }
        }

        private void form_AllFilmsDone(object sender, EventArgs e) {
            MultiVoxInstance.MainForm.Enabled = true;
            MultiVoxInstance.MainForm.BringToFront();

            // Only the TWAIN path attached handlers outside a dialog; the Vidar handlers are
            // removed in the click handler.
            if (!m_VidarScannerFound) {
                m_TWAINScanner.FilmDone -= form_FilmDone;
                m_TWAINScanner.AllFilmsDone -= form_AllFilmsDone;
            }
        }

        private void m_SelectScannerMenuItem_Click(object sender, EventArgs e) {
            if (m_TWAINScanner == null) {
                m_TWAINScanner = new Welsario.Capture.TWAIN.Scanner(MultiVoxInstance.MainForm);
            }
            m_TWAINScanner.SelectDevice();
        }

        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems {
            // Re-reads UseScanner on each call, so the result is empty whenever scanning is off.
            get { return SerializableSettings<MultiVox.Configuration.LocalSettings>.Instance.UseScanner ? new Dictionary<MenuCategory, ToolStripItemCollection> { { MenuCategory.Import, m_MenuItems } } : new Dictionary<MenuCategory, ToolStripItemCollection>(); }
        }

        /// <summary>
        /// No per-window state is kept.
        /// </summary>
        protected override void RegisterWindow(IControllerWindow window) {
        }

        protected override void UnRegisterWindow(IControllerWindow window) {
        }

        public override UserControl UserControl {
            get { return null; }
        }

        /// <summary>
        /// Releases the TWAIN scanner only if one was created.
        /// </summary>
        public override void Dispose() {
            if (m_TWAINScanner != null) {
                m_TWAINScanner.Dispose();
            }
            base.Dispose();
        }
    }
}
