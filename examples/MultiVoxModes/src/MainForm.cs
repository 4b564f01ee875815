using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.EVAExpert;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Measurements;
using Welsario.MultiVox.Mode2D.DicomQR;
using LocalSettings = Welsario.MultiVox.Configuration.LocalSettings;

namespace Welsario.MultiVox.Modes
{
    /// <summary>
    /// The main form the modes are shown in: each mode puts its menu strip on the form and its
    /// layout into the main panel; the status strip carries the progress. The licence and the
    /// container bindings the modes resolve are set up first, as the viewer sets up its own.
    /// </summary>
    public class MainForm : Form
    {
        private readonly Panel mainPanel = new Panel { Dock = DockStyle.Fill };
        private readonly StatusStrip statusStrip = new StatusStrip();
        private readonly ToolStripStatusLabel statusLabel = new ToolStripStatusLabel();
        private readonly ToolStripProgressBar progressBar = new ToolStripProgressBar();
        private readonly ToolStripStatusLabel localCacheReportLabel = new ToolStripStatusLabel();
        private readonly SeriesBrowserControl.SeriesBrowserControl seriesBrowserControl;

        public MainForm()
        {
            LicenseProvider.Init(new HaspLicense());
            DependencyInjection.MainKernel.Bind<IDisplayQR>().To<DisplayQR>().InSingletonScope();
            DependencyInjection.MainKernel.Bind<IHost>().ToConstant(new Host { ParentControl = this });

            statusStrip.Items.AddRange(new ToolStripItem[] { statusLabel, progressBar, localCacheReportLabel });
            Controls.Add(mainPanel);
            Controls.Add(statusStrip);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.WorkingArea;
            Text = Copyright.Info.Product;

            LocalCacheReportControl.Instance = new LocalCacheReportControl(localCacheReportLabel);
            var progress = new TSProgressB2IProgress(progressBar, statusLabel) { ControlForUpdate = this };
            MultiVoxInstance.Progress = progress;
            ImageReaderThread.MainContext = SynchronizationContext.Current;
            ImageReaderThread.Progress = progress;
            ImageReaderThread.ImageLoaded += (s, e) => ImageSeriesList.Default.Add(e.Series);
            ShapeEditDictionary.InitCommonDictionary();

            seriesBrowserControl = new SeriesBrowserControl.SeriesBrowserControl { MiscController = new MiscController(), Dock = DockStyle.Fill };
            ModeSwitcher.Init(new ModeInitParams
            {
                MainForm = this,
                MainPanel = mainPanel,
                MainProgress = progress,
                StatusStrip = statusStrip,
                SeriesBrowserControl = seriesBrowserControl
            });

            // This program is there to run these modes: every mode found beside it is switched on,
            // not only those checked by default.
            var settings = SerializableSettings<LocalSettings>.Instance;
            if (settings.RegisteredModes.Count == 0)
                settings.FillModesDictionary();
            foreach (var mode in settings.RegisteredModes.Keys.ToArray())
                settings.RegisteredModes[mode] = true;
            ModeSwitcher.Switcher.AddInstalledModes();
            foreach (var m in ModeSwitcher.Switcher.Modes)
                m.SeriesActivate += seriesBrowserControl.ActivateSeries;
            ModeSwitcher.Switcher.Switch(null);

            Disposed += (s, e) => ModeSwitcher.Switcher.Dispose();
        }

        private class Host : IHost
        {
            public Control ParentControl { get; set; }
        }
    }
}
