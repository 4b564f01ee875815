using System;
using System.IO;
using Welsario.Framework;

namespace Welsario.MultiVox.DicomViewer
{
    /// <summary>
    /// Where and whether reports of unhandled exceptions are written.
    /// </summary>
    [SerializableSettings(SerializableSettingsLocation.UserLocal)]
    public class ExceptionReportSettings : SerializableSettings<ExceptionReportSettings>
    {
        public bool SendUnhandledExceptions;

        /// <summary>
        /// Folder of the report files; empty means "ExceptionReports" in the user's local
        /// Welsario folder.
        /// </summary>
        public string ReportFolder = "";

        public string GetReportFolder()
        {
            if (!string.IsNullOrEmpty(ReportFolder))
                return ReportFolder;
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Welsario", "ExceptionReports");
        }
    }
}
