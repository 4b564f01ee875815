/*
 * Downloads a pack of files named by a link and opens them as DICOM data. The user supplies a link
 * containing "/wget/packid/" and picks a folder. A thread-pool worker fetches a listing whose
 * lines each give a file id and a size, and builds one Downloader per line. A 300 ms UI timer then
 * sums progress, keeps up to three downloads running, and, once every Downloader is complete,
 * closes the form, parses the folder into a DICOMDIR and passes every image record to
 * LocalCacheHelper.AsyncDicomLoading.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Welsario.Dicom.Lib.Utils;
using Welsario.Dicom.Windows;
using Welsario.Framework;
using Welsario.Framework35;
using Welsario.Framework35.WPF;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.Context;
using Welsario.Windows.Controls;
using Welsario.Windows.Forms;

#endregion

namespace Welsario.MultiVox.BaseControllers.WEBPacsDownloadController
{
    public partial class DownloadForm : Form
    {
        /// <summary>
        /// Caption taken after InitializeComponent; used as the prefix of every progress caption
        /// and restored on error.
        /// </summary>
        private readonly string textPattern;
        /// <summary>
        /// Set to the chosen folder on click, then narrowed in StartRetrieve to the pack subfolder
        /// that timer_Tick later parses.
        /// </summary>
        private string folder;

        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Filled on a worker thread in StartRetrieve; the timer that reads it is only started
        /// after filling ends.
        /// </summary>
        private List<Downloader> downloaders = new List<Downloader>();

        #region Constructors	

        public DownloadForm()
        {
            InitializeComponent();
            textPattern = Text;


            timer = new System.Windows.Forms.Timer();
            timer.Interval = 300;
            timer.Tick += timer_Tick;
            PasteFromClipboard();

            // Closing stops polling and sets each downloader's abort flag; running transfers are
            // not waited for.
            FormClosed += DownloadForm_FormClosed;
        }

        void DownloadForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer.Stop();
            foreach (var downloader in downloaders)
            {
                downloader.Abort();
            }
        }

        /// <summary>
        /// The whole clipboard text is lowercased and taken only if it contains the pack marker;
        /// otherwise the text box keeps its value.
        /// </summary>
        private void PasteFromClipboard()
        {
            string text = Clipboard.GetText();
            if (text != null)
            {
                text = text.ToLower();
                if (text.Contains("/wget/packid/"))
                {
                    textBox_Link.Text = text;
                }
            }
        }

        /// <summary>
        /// Average of per-file percentages: with progress 100, 50 and 0, procents is 150 and the
        /// bar shows 150 / 3 = 50.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            int procents = 0;
            float loaded = 0;
            float allSize = 0;
            List<Downloader> downloading = new List<Downloader>();
            foreach (var downloader in downloaders)
            {
                if (!downloader.Completed && downloader.Downloading)
                {
                    downloading.Add(downloader);
                }
                procents += downloader.Progress;
                loaded += downloader.Downloaded;
                allSize += downloader.Size;
            }

            // Bytes are divided by 1,024,000, so 2,048,000 bytes shows as 2.00 MB.
            loaded /= (1024 * 1000);
            allSize /= (1024 * 1000);


            progressBar_MainProgress.Value = downloaders.Count == 0 ? 0 : procents / downloaders.Count;


            Text = textPattern +
                   string.Format(CultureInfo.CurrentCulture, ":{0}... {1}% ({2:n2}/{3:n2} MB)",
                       Resources.String_Downloading, progressBar_MainProgress.Value, loaded, allSize);
            toolStripStatusLabel_MBProgress.Text = string.Format("{0}% ({1:n2}/{2:n2} MB)",
                progressBar_MainProgress.Value, loaded, allSize);

            // Starts at most one idle download per tick while fewer than three run, so transfers
            // ramp up one every 300 ms.
            if (downloading.Count < 3)
            {
                foreach (var downloader in downloaders)
                {
                    if (!downloader.Completed && !downloader.Downloading)
                    {
                        downloader.Start();
                        break;
                    }
                }
            }


            // Any incomplete downloader ends this tick; the rest only runs when all are done.
            foreach (var downloader in downloaders)
            {
                if (!downloader.Completed)
                {
                    return;
                }
            }
            // The timer is stopped first so this final step cannot run twice.
            timer.Stop();
            Dispose();
            try
            {
                Welsario.Dicom.Lib.DicomDir _dir;


                // The progress form is shown during parsing and disposed as soon as ParseFolder
                // returns.
                using (var pForm = new ProgressForm())
                {
                    pForm.Show();
                    _dir = DicomDirBuilder.ParseFolder(folder, pForm);
                }


                LocalCacheHelper.AsyncDicomLoading(GetAllRecords(_dir, folder));
            }
            catch
            {
                MessageBox.Show(Resources.String_ErrorLoadingImage, "", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Flattens patient, study, series and image levels into one result per image record; an
        /// empty DICOMDIR gives an empty array.
        /// </summary>
        static DicomDialogResult[] GetAllRecords(Welsario.Dicom.Lib.DicomDir dir, string rootPath)
        {
            var result = new List<DicomDialogResult>();
            foreach (var patient in dir.SubRecords)
            {
                foreach (var study in patient.SubRecords)
                {
                    foreach (var series in study.SubRecords)
                    {
                        foreach (var image in series.SubRecords)
                        {
                            var tmp = new DicomDialogResult(patient, study, series, image, rootPath);
                            result.Add(tmp);
                        }
                    }
                }
            }
            return result.ToArray();
        }

        #endregion

        #region Events

        private void button_Download_Click(object obj, EventArgs e)
        {
            using (var fbd = new FolderBrowserDialog())
            {
                // The dialog starts at the stored folder; a confirmed choice is saved to settings
                // before downloading starts.
                fbd.SelectedPath = SerializableSettings<ControllersSettings>.Instance.WPacsFolder;

                if (fbd.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                folder = fbd.SelectedPath;
                SerializableSettings<ControllersSettings>.Instance.WPacsFolder = fbd.SelectedPath;
                SerializableSettings<ControllersSettings>.Instance.Save();
            }
            // Disabled so a second retrieval cannot start; re-enabled only on the error path
            // below.
            button_Download.Enabled = false;
            Text = textPattern + string.Format(" ({0}...)", Resources.String_Downloading);
            toolStripStatusLabel.Text = Resources.String_Downloading + "...";
            // The listing request runs off the UI thread; failures are posted back to the main
            // context to restore the caption and button.
            ThreadPool.QueueUserWorkItem(
                a =>
                {
                    try
                    {
                        StartRetrieve();
                    }
                    catch
                    {
                        MultiVoxInstance.MainContext.Post(
                            c =>
                            {
                                Text = textPattern;
                                toolStripStatusLabel.Text = Resources.String_ErrorLoadingImage;
                                MessageBox.Show(this, Resources.String_ErrorLoadingImage, "", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                                button_Download.Enabled = true;
                            }, null);
                    }
                });
        }

        private void StartRetrieve()
        {
            string text = textBox_Link.Text.ToLower();

            // Takes the text 7 characters after "packid", skipping "packid/":
            // ".../wget/packid/abc" gives subfolder "abc".
            folder = Path.Combine(folder, text.Substring(text.IndexOf("packid") + 7));
            if (!new DirectoryInfo(folder).Exists)
            {
                new DirectoryInfo(folder).Create();
            }


            var uri = new Uri(text);


            string strResult;
            // The cache is bypassed so the listing is always fetched fresh, then decoded as UTF-8.
            using (var wc = new WebClient {CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.BypassCache)})
            {
                strResult = Encoding.UTF8.GetString(wc.DownloadData(uri));
            }


            using (var reader = new StringReader(strResult))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // The first empty line ends the listing.
                    if (line.Length == 0)
                    {
                        break;
                    }
                    var downloader = new Downloader(
                        text.Remove(text.IndexOf("packid")) + "fileID/" + line.Substring(0, line.IndexOf("/")),
                        GetTargetPath(folder, line.Substring(0, line.IndexOf("/"))),
                        long.Parse(line.Substring(line.IndexOf("/") + 1), CultureInfo.InvariantCulture));
                    downloaders.Add(downloader);
                }
            }

            // The timer is started on the UI thread only after every downloader has been added.
            MultiVoxInstance.MainContext.Post(a =>
            {
                timer.Start();
            }, null);

        }

        /// <summary>
        /// Resolves the file name against the base with a trailing separator and throws if it
        /// resolves outside it, such as "..\x"; the returned path is the plain, unresolved
        /// combination.
        /// </summary>
        private static string GetTargetPath(string baseFolder, string fileName)
        {
            string basePath = Path.GetFullPath(baseFolder);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("File name is outside of the download folder: " + fileName);
            }
            return Path.Combine(baseFolder, fileName);
        }

        private void button_Paste_Click(object sender, EventArgs e)
        {
            PasteFromClipboard();
        }

        #endregion

        #region Members

        #region Downloader struct
        partial class Downloader
        {
            /// <summary>
            /// Set by Abort and read by the download worker.
            /// </summary>
            private bool aborted;
            private int progress;
            private long size;
            /// <summary>
            /// Bytes received so far; summed by timer_Tick for the MB display.
            /// </summary>
            public long Downloaded;
            private string source;
            private string target;
            private bool completed;
            private bool downloading;

            public long Size { get { return size; } }
            public int Progress { get { return progress; } }
            public bool Completed
            {
                get { return completed; }
            }


            public Downloader(string source, string target, long size)
            {
                this.size = size;
                this.source = source;
                this.target = target;
                Init();
            }

            /// <summary>
            /// Deletes a leftover "~" temporary file; an existing target marks the file done at
            /// 100% so it is never started.
            /// </summary>
            private void Init()
            {
                if (new FileInfo(target + "~").Exists)
                {
                    new FileInfo(target + "~").Delete();
                }

                if (new FileInfo(target).Exists)
                {
                    completed = true;
                    downloading = false;
                    progress = 100;
                }
            }


            public bool Downloading { get { return downloading; } }

            /// <summary>
            /// The flag is set before queuing so the next tick counts this download as running and
            /// does not start it again.
            /// </summary>
            public void Start()
            {
                downloading = true;
                ThreadPool.QueueUserWorkItem(_ => DownloadThread());
            }

            #endregion

            #region Downloader


            private void wc_DownloadProgressChanged(int procents)
            {
                progress = procents;
                
            }

            /// <summary>
            /// A cancelled download returns without changing any state.
            /// </summary>
            private void wc_DownloadFileCompleted(AsyncCompletedEventArgs e)
            {
                if (e.Cancelled)
                {
                    return;
                }


                // On success the "~" file is renamed to the target; on error Init removes it and
                // the download restarts.
                if (e.Error == null && !e.Cancelled)
                {
                    downloading = false;
                    completed = true;
                    File.Move(target + "~", target);
                }
                else
                {
                    Init();
                    Start();
                }
            }

            internal void Abort()
            {
                aborted = true;
            }
        }
        #endregion

        #endregion
    }
}
