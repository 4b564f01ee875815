using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Welsario.EntLib.Logging;
using Welsario.Framework;

namespace Welsario.MultiVox.DicomViewer
{
    /// <summary>
    /// Catches exceptions nothing else handles and, when the settings say so, writes each one as a
    /// report file into the folder the settings name.
    /// </summary>
    internal static class UnhandledExceptionReport
    {
        public static void Init()
        {
            Application.ThreadException += (s, e) => Report(e.Exception);
            AppDomain.CurrentDomain.UnhandledException += (s, e) => Report(e.ExceptionObject as Exception);
        }

        /// <summary>
        /// Writes the report and returns its path, or null when reports are off.
        /// </summary>
        public static string Report(Exception exception)
        {
            var settings = SerializableSettings<ExceptionReportSettings>.Instance;
            if (exception == null || !settings.SendUnhandledExceptions)
                return null;
            try
            {
                Log.Write(exception);
            }
            catch
            {
            }
            var folder = settings.GetReportFolder();
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, "Exception_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".txt");
            var text = new StringBuilder();
            text.AppendLine("Time: " + DateTime.Now.ToString("u"));
            text.AppendLine("Program: " + Application.ExecutablePath);
            text.AppendLine("Version: " + Assembly.GetExecutingAssembly().GetName().Version);
            text.AppendLine("OS: " + Environment.OSVersion);
            text.AppendLine("Thread: " + Thread.CurrentThread.ManagedThreadId);
            text.AppendLine();
            text.AppendLine(exception.ToString());
            File.WriteAllText(path, text.ToString());
            return path;
        }
    }
}
