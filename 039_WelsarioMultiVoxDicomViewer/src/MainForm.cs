/*
 * Builds the viewer's main window and connects it to the shared viewer services. The constructor
 * registers the form as the kernel's host, optionally applies the dark colour operator, and builds
 * the designer controls. It then wires the cache label, the status-strip progress, the image
 * reader thread and the shape-edit dictionary, fills the primary screen's working area, and starts
 * the modes. Startup commands from Program.Parameters are posted to the UI synchronization
 * context, so they run only after construction returns. Program also calls ProcessCommands with
 * arguments passed on by later launches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Welsario.Dicom.Lib;
using Welsario.Dicom.Lib.Utils;
using Welsario.Dicom.Windows;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.Windows.Forms;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.EVAExpert;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.BaseControllers.Help;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Copyright;
using Welsario.MultiVox.Measurements;
using Welsario.EntLib.Logging;
using Ninject;

namespace Welsario.MultiVox.DicomViewer
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Null until InitModes builds the browser, and null again after Dispose has disposed it.
        /// </summary>
        public SeriesBrowserControl.SeriesBrowserControl SeriesBrowserControl
        {
            get
            {
                return seriesBrowserControl;
            }
        }

        #region Progress

        /// <summary>
        /// Created in InitMainProgress and handed to MultiVoxInstance, ImageReaderThread and the
        /// mode parameters, so InitMainProgress must run before InitImageReaderThread and InitModes
        /// read this field.
        /// </summary>
        private IProgress mainProgress;

        public IProgress MainProgress
        {
            get
            {
                return mainProgress;
            }
        }

        #endregion

        #region Constructor

        public MainForm()
        {
            // Wraps this form in Host as the kernel's constant IHost; it is the first step, so
            // every later constructor step already sees the binding.
            DependencyInjection.MainKernel.Bind<IHost>().ToConstant(new Host { ParentControl = this });
            if (SerializableSettings<UISettings>.Instance.UseDarkScheme)
                new BackColorOperator(this);

            InitializeComponent();

            // Order matters: the progress exists before the reader thread and the modes take it,
            // and InitModes comes last because it reads mainProgress.
            InitLocalCacheReportControl();
            InitMainProgress();
            InitImageReaderThread();
            InitMeasurements();
            // With the borderless style and manual start position set in the designer, this makes
            // the form cover the primary screen minus the taskbar.
            Bounds = Screen.PrimaryScreen.WorkingArea;
            InitModes();

            Text = Copyright.Info.Product + " DICOM Viewer";
            Disposed += MainForm_Disposed;
        }

        private class Host : IHost
        {
            public Control ParentControl { get; set; }
        }

        /// <summary>
        /// Disposes the switcher that ModeSwitcher.Init set up in InitModes.
        /// </summary>
        void MainForm_Disposed(object sender, EventArgs e)
        {
            ModeSwitcher.Switcher.Dispose();
        }

        #endregion

        #region Form events

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        #endregion

        #region Modes

        private void InitLocalCacheReportControl()
        {
            LocalCacheReportControl.Instance = new LocalCacheReportControl(localCacheReportLabel);
        }

        /// <summary>
        /// The series browser is built here rather than in the designer; the designer's Dispose
        /// disposes its MiscController and then the browser.
        /// </summary>
        private void InitModes()
        {
            var param = new ModeInitParams();
            param.MainProgress = mainProgress;
            param.MainForm = this;
            param.MainPanel = mainPanel;
            seriesBrowserControl = new SeriesBrowserControl.SeriesBrowserControl();
            seriesBrowserControl.MiscController = new MiscController();
            seriesBrowserControl.Dock = DockStyle.Fill;
            param.SeriesBrowserControl = seriesBrowserControl;

            ModeSwitcher.Init(param);

            // Only DicomViewerMode is registered, and the loop hooks SeriesActivate on every mode
            // the switcher holds so activation reaches the browser.
            ModeSwitcher.Switcher.Add(typeof(DicomViewerMode));
            foreach (var m in ModeSwitcher.Switcher.Modes)
                m.SeriesActivate += m_SeriesActivate;

            ModeSwitcher.Switcher.Switch(null);

            // Requires SynchronizationContext.Current to be set, which Program does before
            // creating the form; posting defers the commands until the message loop runs.
            SynchronizationContext.Current.Post(e =>
                {
                    ProcessCommands(Program.Parameters);
                }, null);
        }

        /// <summary>
        /// Steps run in fixed order: clear images, exit, open a DICOMDIR file, then scan a folder;
        /// each is skipped when its flag is false or its path is null.
        /// </summary>
        internal static void ProcessCommands(Program.CommandParameters p)
        {
            if (p.closeAllImages)
            {
                ImageSeriesList.Default.Clear();
            }

            if (p.closeDicomViewer)
            {
                Application.Exit();
            }

            if (p.startDicomDirPath != null)
            {
                // Without -all the user picks records in a dialog; with -all every image record is
                // queued for asynchronous loading.
                if (!p.loadAllSeries)
                    ModeSwitcher.Switcher.Get<DicomViewerMode>().ControllerList.Get<MiscController>().ShowDicomDirDialog(p.startDicomDirPath, null);
                else
                {
                    // Records are resolved against the file's directory, so for a path such as
                    // D:\CD\DICOMDIR the root is D:\CD; the stream is closed once reading ends.
                    using (var fr = new System.IO.FileStream(p.startDicomDirPath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        LocalCacheHelper.AsyncDicomLoading(GetAllRecords(new DicomDirReader(fr).Read(), System.IO.Path.GetDirectoryName(p.startDicomDirPath)));
                    }
                }
            }

            if (p.startDicomDirFolder != null)
            {
                DicomDir dir = null;
                // The progress form is shown while the folder is scanned and disposed as soon as
                // ParseFolder returns.
                using (var pf = new ProgressForm())
                {
                    pf.Show();
                    dir = DicomDirBuilder.ParseFolder(p.startDicomDirFolder, pf);
                }
                // ParseFolder scans the parent of a path that is not a folder, and its records are relative to that.
                string root = System.IO.Directory.Exists(p.startDicomDirFolder) ? p.startDicomDirFolder : System.IO.Path.GetDirectoryName(p.startDicomDirFolder);

                if (!p.loadAllSeries)
                {
                    // The dialog opens only when the scan found at least one top-level record.
                    if (dir.SubRecords.Count > 0)
                        ModeSwitcher.Switcher.Get<DicomViewerMode>().ControllerList.Get<MiscController>().ShowDicomDirDialog(root, dir);
                }
                else
                {
                    LocalCacheHelper.AsyncDicomLoading(GetAllRecords(dir, root));
                }
            }
        }

        /// <summary>
        /// Flattens four nested levels of SubRecords into one result per fourth-level record, each
        /// carrying its three ancestors and the root path. For example, one top record with two
        /// children, each holding one record of three entries, gives 6 results; a branch empty at
        /// any level adds nothing.
        /// </summary>
        private static DicomDialogResult[] GetAllRecords(DicomDir dir, string rootPath)
        {
            List<DicomDialogResult> list = new List<DicomDialogResult>();
            foreach (var p in dir.SubRecords)
            {
                foreach (var s in p.SubRecords)
                {
                    foreach (var se in s.SubRecords)
                    {
                        foreach (var im in se.SubRecords)
                        {
                            var res = new DicomDialogResult(p, s, se, im, rootPath);
                            list.Add(res);
                        }
                    }
                }
            }
            return list.ToArray();
        }

        #endregion

        #region Measurements

        private void InitMeasurements()
        {
            ShapeEditDictionary.InitCommonDictionary();
        }

        #endregion

        #region Progress

        void InitMainProgress()
        {
            // Adapts the status-strip bar and label to IProgress; ControlForUpdate is this form,
            // and the same object is published as MultiVoxInstance.Progress.
            mainProgress = new Imaging.Windows.TSProgressB2IProgress(toolStripProgressBar, toolStripStatusLabel);
            ((TSProgressB2IProgress)mainProgress).ControlForUpdate = this;
            MultiVoxInstance.Progress = mainProgress;
        }
        #endregion

        #region Thread

        private void InitImageReaderThread()
        {
            // Captures the UI context, since the constructor runs on the UI thread after Program
            // installs a WindowsFormsSynchronizationContext.
            ImageReaderThread.MainContext = SynchronizationContext.Current;
            ImageReaderThread.Progress = mainProgress;
            ImageReaderThread.ImageLoaded += ImageReaderThread_ImageLoaded;
        }

        /// <summary>
        /// Adds each series the reader thread reports to the shared default list.
        /// </summary>
        void ImageReaderThread_ImageLoaded(object sender, SeriesEventArgs e)
        {
            ImageSeriesList.Default.Add(e.Series);
        }
        #endregion

        #region ModeSwitcher

        void m_SeriesActivate(ImageSeries series)
        {
            seriesBrowserControl.ActivateSeries(series);
        }
        #endregion

    }
}
