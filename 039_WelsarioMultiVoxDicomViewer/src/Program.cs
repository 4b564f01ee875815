/*
 * Starts the viewer with at most one running instance per executable name. A second launch writes
 * its command-line arguments to a shared file, sets a named manual-reset event and exits. The
 * first instance's background thread waits on that event, reads the file and posts the parsed
 * commands to the UI thread. Before that, the first instance enables exception reporting and
 * parses its own arguments into Parameters, which MainForm reads later. It then shows a logo box
 * while settings and the container are prepared, builds MainForm and runs the message loop.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Threading;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.Help;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Copyright;
using Welsario.EntLib.Logging;
using Welsario.MultiVox.Mode2D.DicomQR;
using Welsario.MultiVox.UI.Extended;
using Ninject;
using Welsario.MultiVox.Measurements;
using Welsario.Imaging;

namespace Welsario.MultiVox.DicomViewer
{
    static class Program
    {
        #region Mutex

        /// <summary>
        /// Kept in a static field so the named mutex stays referenced for the life of the process;
        /// the name's existence, not ownership, is the signal.
        /// </summary>
        private static Mutex applicationMutex;

        #endregion

        #region Parameters

        /// <summary>
        /// Filled by GetParameters; any switch that is absent leaves its field false or null.
        /// </summary>
        internal class CommandParameters
        {
            public bool loadAllSeries;
            public string startDicomDirFolder;
            public string startDicomDirPath;
            public bool closeAllImages;
            public bool closeDicomViewer;
        }

        private static string ParametersFilePath
        {
            get
            {
                // One file in the common application data folder, shared by every user on the
                // machine; each second launch overwrites it.
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"/Welsario.DicomViewer.args";
            }
        }

        public static CommandParameters Parameters;

        #endregion

        #region Main

        [STAThread]
        static void Main()
        {
            // Set before any form is created.
            HelpController.BoxType = typeof(DicomViewLogoBox);
            Form form;
            # region About parameters

            // The mutex name is built from the executable's file name. When the mutex already
            // exists, the throw jumps into the catch, and any failure creating the mutex is
            // handled there the same way, as a second launch.
            try
            {
                bool notExists;
                // For user process
                applicationMutex = new Mutex(false, @"Mutex_" +
                    System.IO.Path.GetFileNameWithoutExtension(Application.ExecutablePath), out notExists);
                if (!notExists)
                    throw new Exception();
            }
            catch
            {
                // Write parameters to file
                using (var fs = new System.IO.FileStream(ParametersFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Write))
                using (var sw = new System.IO.StreamWriter(fs))
                    foreach (var s in Environment.GetCommandLineArgs())
                        sw.WriteLine(s);

                // The event is set only after the writer is closed, so the listener reads a
                // complete file; manual reset keeps it signalled until the listener resets it.
                NamedEvents.OpenOrCreate("DicomViewWaitParametersEvent", false, EventResetMode.ManualReset).Set();
                // A second launch ends here without showing any window.
                return;
            }

            // Opened here but waited on only after MainForm exists.
            waitParametersEvent = NamedEvents.OpenOrCreate("DicomViewWaitParametersEvent", false, EventResetMode.ManualReset);

            

            #endregion

            // Send unhandled exceptions
            SerializableSettings<ExceptionReportSettings>.Instance.SendUnhandledExceptions = true;

            UnhandledExceptionReport.Init();

            // Must be set before MainForm is constructed, because InitModes posts ProcessCommands
            // with it; the executable path in the first argument matches no switch.
            Parameters = GetParameters(Environment.GetCommandLineArgs());

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Installed before any form so MainForm and ImageReaderThread capture it;
            // MultiVoxInstance.MainContext lets the listener thread post back to the UI.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            MultiVoxInstance.MainContext = SynchronizationContext.Current;

            if (!string.IsNullOrEmpty(SerializableSettings<UISettings>.Instance.LogoBoxAssemblyName))
            {
                // A logo box type named in the settings is loaded by reflection and must derive
                // from Form; otherwise the default box is used.
                form = (Form)Activator.CreateInstance(System.Reflection.Assembly.Load(SerializableSettings<UISettings>.Instance.LogoBoxAssemblyName).GetType(SerializableSettings<UISettings>.Instance.LogoBoxTypeName));
            }
            else
                form = new DicomViewLogoBox();
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Show();
            // The message loop does not run until Application.Run, so DoEvents lets the logo box
            // paint before the slow setup.
            Application.DoEvents();

            // An empty panel list, or a single entry with an empty ModeName, is replaced by one
            // TopControl panel on the left for the DicomView mode.
            if (SerializableSettings<UISettings>.Instance.CustomPanels.Length == 0 ||
                (SerializableSettings<UISettings>.Instance.CustomPanels.Length == 1 &&
                SerializableSettings<UISettings>.Instance.CustomPanels[0].ModeName == ""))
                SerializableSettings<UISettings>.Instance.CustomPanels = new[]
                    {
                        new UISettings.ModeCustomPanel
                        {
                            CustomPanelAssembly = typeof(TopControl).Assembly.GetName().Name,
                            CustomPanelType = typeof(TopControl).FullName,
                            CustomPosition = UISettings.ModeCustomPanel.Position.Left,
                            ModeName = "DicomView"
                        }
                    };
            // Bindings go into the same kernel that MainForm's constructor adds IHost to.
            ConfigureContainer(DependencyInjection.MainKernel);
            var formM = new MainForm();
            // Published before the listener starts; the listener's posted code still checks it for
            // null.
            MultiVoxInstance.MainForm = formM;
            // The listener starts once the UI context and main form exist; a signal from a launch
            // before this stays set on the manual-reset event and is read at once.
            new Thread(WaitParametersThread) { IsBackground = true }.Start();

            form.Dispose();
            Log.Write("Viewer started");
            Application.Run(formM);
        }

        private static void ConfigureContainer(IKernel kernel)
        {
            kernel.Bind<IDisplayQR>().To<DisplayQR>().InSingletonScope();
        }

        #endregion

        #region Параметры запуска

        /// <summary>
        /// Each argument is tested against every switch, case-sensitively, and a later path
        /// overrides an earlier one. The "/dicomdir:" form works because it has the same length as
        /// "-dicomdir:". For the folder, one trailing quote is removed, then one leading quote,
        /// then one trailing backslash. For example, "D:\Scans\" becomes D:\Scans.
        /// </summary>
        private static CommandParameters GetParameters(IEnumerable<string> p)
        {
            CommandParameters ret = new CommandParameters();
            foreach (var str in p)
            {
                if (str == "-all" || str == "/all")
                    ret.loadAllSeries = true;

                if (str == "-closeImages" || str == "/closeImages")
                    ret.closeAllImages = true;

                if (str == "-closeViewer" || str == "/closeViewer")
                    ret.closeDicomViewer = true;

                if (str.StartsWith("-dicomdir:") || str.StartsWith("/dicomdir:"))
                    ret.startDicomDirPath = str.Substring("-dicomdir:".Length);

                if (str.StartsWith("-dicomfolder:") || str.StartsWith("/dicomfolder:"))
                {
                    ret.startDicomDirFolder = str.Substring("-dicomfolder:".Length);
                    if (ret.startDicomDirFolder.EndsWith("\""))
                        ret.startDicomDirFolder = ret.startDicomDirFolder.Substring(0, ret.startDicomDirFolder.Length - 1);
                    if (ret.startDicomDirFolder.StartsWith("\""))
                        ret.startDicomDirFolder = ret.startDicomDirFolder.Substring(1);
                    if (ret.startDicomDirFolder.EndsWith("\\"))
                        ret.startDicomDirFolder =
                            ret.startDicomDirFolder.Substring(0, ret.startDicomDirFolder.Length - 1);
                }
            }
            return ret;
        }

        /// <summary>
        /// Shared by Main, which opens it, and the listener thread, which waits on it and resets
        /// it.
        /// </summary>
        private static EventWaitHandle waitParametersEvent;

        /// <summary>
        /// Loops forever on a background thread, so it does not keep the process alive after the
        /// form closes.
        /// </summary>
        private static void WaitParametersThread(object state)
        {
            for (; ; )
            {
                // Wait message
                waitParametersEvent.WaitOne();

                List<string> resArgs = new List<string>();
                // Read errors are swallowed; the commands then run with whatever lines were read,
                // and an empty list gives default parameters that only bring the window forward.
                try
                {
                    // Read parameters
                    using (var sr = new System.IO.StreamReader(ParametersFilePath))
                    {
                        while (!sr.EndOfStream)
                        {
                            resArgs.Add(sr.ReadLine());
                        }
                    }
                }
                catch { };

                // Posted to the UI thread because ProcessCommands opens dialogs and changes the
                // image list.
                MultiVoxInstance.MainContext.Post(e =>
                    {
                        if (MultiVoxInstance.MainForm != null)
                            MultiVoxInstance.MainForm.BringToFront();
                        BringProcessToTop.Activate();
                        if (MultiVoxInstance.MainForm != null)
                            MultiVoxInstance.MainForm.BringToFront();
                        MainForm.ProcessCommands(GetParameters(resArgs.ToArray()));
                    }, null);

                // Resetting re-arms the wait, so the loop blocks until another launch sets the
                // event.
                waitParametersEvent.Reset();
            }
        }

        #endregion
    }
}
