/*
 * Starts and drives the MultiVox viewer for the current Windows session over .NET Remoting IPC
 * channels. The install folder comes from the registry, and running viewers are found by process
 * name, filtered to this session. Proxies are built from the port name in the current context.
 * Each public command first calls PingMultiVox, which starts the viewer if needed and polls until
 * it answers; commands that load data also call WaitRisService. Both waits make up to 80 attempts
 * 500 ms apart, about 40 seconds, before throwing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Welsario.MultiVox.Context;
using Welsario.MultiVox.Base.MultiVoxActivation.Base;

namespace Welsario.MultiVox.Base.MultiVoxActivation
{
    /// <summary>
    /// Активация просмотрщика в текущей сессии пользователя
    /// </summary>
    public class SessionMultiVoxActivation : IMultiVoxActivation
    {
        private readonly string viewerPath;
        private readonly string viewerFileName;
        /// <summary>
        /// Activator.GetObject only builds a proxy; no connection is attempted until a method such
        /// as Ping is called.
        /// </summary>
        private readonly IRis ris = (IRis)Activator.GetObject(typeof(IMultiVox), "ipc://MultiVoxClientService/RIS");

        public SessionMultiVoxActivation()
        {
            viewerPath = GetViewerPath();
            // Without a registry install path, viewerFileName stays null and IsInstalled is false.
            if (viewerPath != null)
                viewerFileName = Path.Combine(viewerPath, "MultiVox.exe");
        }

        public string ViewerPath { get { return viewerPath; } }

        private IEnumerable<Process> MultiVoxProcesses
        {
            get
            {
                // Only processes in the caller's session count, so a viewer run by another
                // logged-on user is neither reused nor prevents a start here. The query runs again
                // on every access.
                int currentSessionId = Process.GetCurrentProcess().SessionId;
                return Process.GetProcessesByName("multivox").Where(w => w.SessionId == currentSessionId);
            }
        }

        public bool IsInstalled { get { return viewerPath != null; } }

        public IMultiVox3D MultiVox3D
        {
            get
            {
                if (this.MultiVox == null)
                    return null;
                // Null unless the running viewer lists MultiVox3D among its registered services.
                if (Array.IndexOf(this.MultiVox.RegisteredServices, "MultiVox3D") < 0)
                    return null;
                IContext context = Context.Context.GetContext();
                return (IMultiVox3D)Activator.GetObject(typeof(IMultiVox3D), string.Format("ipc://{0}/MultiVox3D", context.MultiVoxPortName));
            }
        }

        private string GetViewerPath()
        {
            // Looks in the native registry view first, then under the Wow6432Node path used by
            // 32-bit installs on 64-bit Windows. A key without a Path value also yields null.
            RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Welsario\\MultiVox\\Installation");
            if (key != null)
                return (string)key.GetValue("Path");
            key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\Welsario\\MultiVox\\Installation");
            if (key != null)
                return (string)key.GetValue("Path");
            return null;
        }

        public string IpcString
        {
            get
            {
                IContext context = Context.Context.GetContext();
                if (context == null || string.IsNullOrEmpty(context.MultiVoxPortName))
                    return null;
                return string.Format("ipc://{0}", context.MultiVoxPortName);
            }
        }

        public IMultiVox MultiVox
        {
            get
            {
                // Null when no viewer runs in this session or the context has no port name.
                // Otherwise a fresh proxy is created on every access.
                if (MultiVoxProcesses.Count() == 0)
                    return null;
                if (IpcString == null)
                    return null;
                IContext context = Context.Context.GetContext();
                if (context == null || string.IsNullOrEmpty(context.MultiVoxPortName))
                    return null;
                return (IMultiVox)Activator.GetObject(typeof(IMultiVox), string.Format("{0}/MultiVox", IpcString));
            }
        }

        public void LoadImages(Guid[] images, SeriesUserRights seriesUserRights)
        {
            PingMultiVox();
            WaitRisService();
            foreach (Guid image in images)
                this.MultiVox.LoadDBImage(image, seriesUserRights);
        }

        public void Load3DImages(Guid[] images, SeriesUserRights seriesUserRights)
        {
            PingMultiVox();
            WaitRisService();
            // Thrown when the viewer answers but has no MultiVox3D service registered.
            if (this.MultiVox3D == null)
                throw new InvalidOperationException();
            foreach (Guid image in images)
                this.MultiVox3D.LoadCube3D(image);
        }

        private void WaitRisService()
        {
            // A false Ping and an exception are both treated as "not ready" and retried.
            for (int attempt = 0; attempt < 80; attempt++)
            {
                try
                {
                    if (ris.Ping())
                        return;
                }
                catch
                {
                }
                Thread.Sleep(500);
            }
            throw new Exception("Cannot connect to database");
        }

        private void PingMultiVox()
        {
            // Fast path: a viewer in this session answers Ping. The exception thrown when none
            // runs serves only to reach the catch below, which starts one.
            try
            {
                if (MultiVoxProcesses.Count() == 0)
                    throw new Exception("MultiVox not started");
                this.MultiVox.Ping(0);
            }
            catch
            {
                try
                {
                    // A viewer that runs but did not answer is not started again; only the polling
                    // follows. A Process.Start failure, including a null viewerFileName when
                    // nothing is installed, surfaces as the localised exception.
                    if (MultiVoxProcesses.Count() == 0)
                        Process.Start(viewerFileName, "");
                }
                catch
                {
                    throw new Exception("Невозможно запустить MultiVox");
                }
                for (int attempt = 0; attempt < 80; attempt++)
                {
                    try
                    {
                        // Returns as soon as the viewer's IPC endpoint answers; until then each
                        // failure waits 500 ms.
                        this.MultiVox.Ping(0);
                        return;
                    }
                    catch
                    {
                        Thread.Sleep(500);
                    }
                }
                throw new Exception("Невозможно запустить MultiVox");
            }
        }

        public void BringToFront()
        {
            // Commands that act only on the viewer need PingMultiVox and do not wait for the RIS
            // service.
            PingMultiVox();
            this.MultiVox.BringToFront();
        }

        public void SaveAllImages(Guid examId)
        {
            PingMultiVox();
            this.MultiVox.SaveAllUnsavedImages(examId);
        }

        public void ShowSaveDialog(Guid examId)
        {
            PingMultiVox();
            this.MultiVox.ShowSaveImagesDialog(examId);
        }

        public void LoadMeasurement(Guid measurementId)
        {
            PingMultiVox();
            // Like the image loads, this also waits for RIS to answer before calling the viewer.
            WaitRisService();
            this.MultiVox.LoadMeasurement(measurementId);
        }
    }
}
