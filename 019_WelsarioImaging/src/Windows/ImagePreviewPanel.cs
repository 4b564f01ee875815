/*
 * Preview control that shows either one image or a scrollable 3×3 grid of thumbnails for the files
 * in a folder. Thumbnails load on a pool thread that runs its own Windows Forms message loop. A
 * 500 ms timer there repeatedly scans nine slots, decodes files that have no image yet, and posts
 * the results to the UI thread, which assigns them to grid windows. The slot list is shared
 * between threads and guarded by locking on itself, and scrolling rebuilds it so loaded thumbnails
 * are reused and new ones queued. Single-image mode loads through a 300 ms UI timer that hands the
 * path to the worker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Welsario.Imaging;
using System.Threading;
using System.Drawing;

namespace Welsario.Imaging.Windows
{
    internal class ImagePreviewPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// One grid slot: the file, the grid window it belongs to, its position in the folder
        /// listing, and the decoded thumbnail, which stays null until the worker loads it.
        /// </summary>
        protected class ImageForLoad
        {
            public ImageSeries Image;
            public string FileName;
            public int WindowIndex;
            public int FileIndex;
        }

        public string[] Extensions
        {
            get { return mExtensions; }
            set { mExtensions = value; }
        }
        string[] mExtensions = new string[] {};

        /// <summary>
        /// Holds nine entries, one per grid cell, with null meaning an empty slot; it is shared
        /// with the worker thread and locked on itself.
        /// </summary>
        private List<ImageForLoad> mNineImagesList = new List<ImageForLoad>();

        /// <summary>
        /// Folder listing for the current directory; FileIndex values index into it.
        /// </summary>
        List<string> mDirFiles = new List<string>();

        /// <summary>
        /// Delay timer for single-image mode; it ticks on the UI thread and stops itself on each
        /// tick.
        /// </summary>
        private System.Windows.Forms.Timer UpdateTimer;

        private bool bDirectoryMode;

        /// <summary>
        /// UI context captured in the constructor; the worker posts finished thumbnails through it.
        /// </summary>
        SynchronizationContext MainContext;

        /// <summary>
        /// Context of the worker's message loop; null until ThreadFunc has run on the pool thread.
        /// </summary>
        SynchronizationContext ThreadContext;

        string searchFilter = "";

        string __path_for_one_image;

        string dirPath;

        public ImagePreviewPanel()
        {
            MainContext = SynchronizationContext.Current;
            InitializeComponent();

            ViewSheet.PutImageOnAllSheet = false;
            ViewSheet.SwitchToNxN(1, 1);
            // One scroll step moves the grid by one row of three thumbnails.
            VerticalScroll.SmallChange = 1;
            VerticalScroll.LargeChange = 1;
            for (int i = 0; i < 9; i++)
            {
                mNineImagesList.Add(null);
            }

            UpdateTimer = new System.Windows.Forms.Timer();
            UpdateTimer.Interval = 300;
            UpdateTimer.Tick += new EventHandler(UpdateOneImageTimer_Tick);

            // Starts the background loader, which keeps running until Dispose posts ExitThread to
            // it.
            System.Threading.ThreadPool.QueueUserWorkItem(ThreadFunc, null);
        }

        void ThreadFunc(object sender)
        {
            // A Windows Forms context plus Application.Run gives this pool thread a message loop,
            // so its timer ticks and work posted to ThreadContext run here rather than on the UI
            // thread.
            ThreadContext = new System.Windows.Forms.WindowsFormsSynchronizationContext();
            SynchronizationContext.SetSynchronizationContext(ThreadContext);

            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 500;
            timer.Tick += (object sender2, EventArgs e2) => { UpdateList(); };
            timer.Start();

            System.Windows.Forms.Application.Run();
        }

        void UpdateList()
        {
            if (bDirectoryMode)
            {
                LoadNineImageList();
            }
        }

        void LoadNineImageList()
        {
            for (int i = 0; i < mNineImagesList.Count; i++)
            {
                SendOrPostCallback bb = null;
                ImageForLoad img = null;
                // Only reading the slot is locked; the slow decoding below runs without the lock,
                // so scrolling on the UI thread is not blocked.
                lock (mNineImagesList) { img = mNineImagesList[i]; }
                if (img != null && img.Image == null)
                {
                    try
                    {
                        // A file that throws leaves Image null, so the next timer tick tries it
                        // again.
                        img.Image = ReadFile(img.FileName);
                        MainContext.Post(bb == null ?
                            (bb = (object d) =>
                            {
                                lock (mNineImagesList)
                                {
                                    // Scrolling or a new folder may have replaced the slot while
                                    // it was decoding; a stale thumbnail is dropped instead of
                                    // overwriting the cell, and WindowIndex is read at this point
                                    // so a moved entry lands in its current cell.
                                    if (!mNineImagesList.Contains(img))
                                        return;
                                }
                                SetImage(img.Image, img.WindowIndex);
                            }) : bb, null);
                    }
                    catch { }
                }
            }
        }
        void LoadImage(string FileName)
        {
            try
            {
                ImageSeries ser = ReadFile(FileName);
                if (ser != null)
                {
                    // A single image always goes to window 0 of the 1×1 layout.
                    MainContext.Post((object d) =>
                    {
                        SetImage(ser, 0);
                    }, null);
                }
            }
            catch (Exception)
            {
            }
        }
        void SetImage(ImageSeries ser, int index)
        {
            // ViewSheet is null after Dispose, so late posts from the worker are ignored.
            if (ViewSheet == null)
                return;
            // Assigning the series the window already shows is skipped.
            if (ViewSheet.Windows[index].Series == ser)
            {
                return;
            }
            ViewSheet.Windows[index].Series = ser;
        }
        public void SetPathForDirectory(string Path)
        {
            for (int i = 0; i < mNineImagesList.Count; i++)
            {
                mNineImagesList[i] = null;
            }
            SwitchToDirView(Path);
        }

        public void SetPathForOneImage(string Path)
        {
            for (int i = 0; i < mNineImagesList.Count; i++)
            {
                mNineImagesList[i] = null;
            }
            SwitchToFileView();
            __path_for_one_image = Path;
            // The file is read when the timer ticks, using whichever path is stored at that time.
            UpdateTimer.Start();
        }

        void UpdateOneImageTimer_Tick(object sender, EventArgs e)
        {
            UpdateTimer.Stop();
            if (!bDirectoryMode)
            {
                // Decoding is handed to the worker thread; the tick does nothing if the panel has
                // switched to folder mode in the meantime.
                ThreadContext.Post((object d) =>
                {
                    LoadImage(__path_for_one_image);
                }, null);
            }
        }
        public string SearchFilter
        {
            get { return searchFilter; }
            set
            {
                searchFilter = value;
                // A new filter re-lists the current folder at once; before any folder has been set
                // it is only stored.
                if (bDirectoryMode && dirPath != null)
                {
                    SetPathForDirectory(dirPath);
                }
            }
        }

        void SwitchToDirView(string Path)
        {
            if (!bDirectoryMode)
            {
                bDirectoryMode = true;
                ViewSheet.SwitchToNxN(3, 3);
            }
            dirPath = Path;
            foreach (LayoutWnd wnd in ViewSheet.Windows)
            {
                wnd.Series = null;
            }

            // The filter is a semicolon-separated list of patterns, e.g. "*.png;*.jpg" gives two
            // GetFiles calls whose results are concatenated; the default empty filter yields no
            // files.
            string[] pats = SearchFilter.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            var files = new List<string>();
            foreach (string pat in pats)
            {
                files.AddRange(Directory.GetFiles(Path, pat));
            }
            
            lock (mNineImagesList)
            {
                // Only the first nine files get slots; with fewer files the remaining slots stay
                // null from the caller's reset.
                for (var i = 0; i < 9 && i < files.Count; i++)
                {
                    ImageForLoad img = new ImageForLoad();
                    img.FileName = files[i];
                    img.WindowIndex = i;
                    img.FileIndex = i;
                    mNineImagesList[i] = img;
                }
            }
            VerticalScroll.Minimum = 0;
            VerticalScroll.Value = 0;
            if (files.Count > 0)
            {
                if (files.Count > 9)
                {
                    // Maximum counts scroll rows beyond the first screen: 10 files give (10+3-9)/3
                    // = 1, and 20 files give 14/3 = 4, where scroll value 4 shows files 12 to 19
                    // and one empty cell.
                    VerticalScroll.Maximum = (files.Count + 3 - 9) / 3;
                }
                else
                {
                    VerticalScroll.Maximum = 0;
                }
            }
            mDirFiles.Clear();
            mDirFiles.AddRange(files.ToArray());
        }

        void SwitchToFileView()
        {
            if (bDirectoryMode)
            {
                bDirectoryMode = false;
                ViewSheet.SwitchToNxN(1, 1);
            }
            VerticalScroll.Minimum = 0;
            VerticalScroll.Maximum = 0;
            VerticalScroll.Value = 0;
            foreach (LayoutWnd wnd in ViewSheet.Windows)
            {
                wnd.Series = null;
            }
        }

        ImageSeries ReadFile(string p)
        {
            ImageReader reader = new ImageReader();
            string ext = Path.GetExtension(p).ToLower();

            // The series' centre frame is scaled to a fixed height of 200 pixels while keeping its
            // aspect ratio, e.g. 640×480 gives rate 1.333, width 266, and a uniform factor of
            // 266/640 on both axes.
            ImageSeries sr = reader.ReadFileThumbnail(p);
            Image img = sr.CenterFrame;
            float rate = (float)img.Width / img.Height;
            int height = 200;
            int width = (int)(height * rate);
            Image img2 = new Image(width, height, img.Format);

            Matrix2D matr = new Matrix2D();
            matr.Scale((float)width / img.Width, (float)width / img.Width);
            Math.MV3DMath.ImageTransformInterp interp = new Math.MV3DMath.ImageTransformInterp(
                System.Drawing.Drawing2D.InterpolationMode.Bilinear);

            // The source pixels are reached through a scoped buffer that is released right after
            // the transform.
            using (DirectBufferScope bf = DirectImageBufferProxy.GetBufferScope(img.Data))
            {
                interp.TransformImage(bf.Buffer, img2.Data, matr);
            }
            ImageSeries ser = new ImageSeries(img2);
            // Only the scaled copy is returned; the full series read from disk is disposed here.
            sr.Dispose();
            return ser;
        }

        private void VerticalScroll_Scroll(object sender, ScrollEventArgs e)
        {
            // Runs on the UI thread; the lock keeps the worker from reading slots while they are
            // rebuilt.
            lock (mNineImagesList)
            {
                List<ImageForLoad> new_list = new List<ImageForLoad>();
                List<ImageForLoad> new_list_null = new List<ImageForLoad>();
                for (int i = 0; i < 9; i++)
                {
                    // Cell i shows file i + 3·NewValue, e.g. scroll value 2 puts file 10 in cell
                    // 4.
                    int file_index = i + e.NewValue * 3;
                    if (file_index >= mDirFiles.Count)
                    {
                        SetImage(null, i);
                        continue;
                    }
                    // A thumbnail already decoded for this file is reused and moved to its new
                    // cell rather than read again.
                    ImageForLoad item = mNineImagesList.Find((ImageForLoad k) => { return k != null && k.FileIndex == file_index && k.Image != null; });
                    if (item != null)
                    {
                        SetImage(item.Image, i);
                        item.WindowIndex = i;
                        new_list.Add(item);
                    }
                    else
                    {
                        SetImage(null, i);
                        // A file without a loaded thumbnail gets a fresh entry, which the worker
                        // picks up on its next tick.
                        ImageForLoad img_null = new ImageForLoad();
                        img_null.FileName = mDirFiles[file_index];
                        img_null.WindowIndex = i;
                        img_null.FileIndex = file_index;
                        new_list_null.Add(img_null);
                    }
                }

                // The list is rebuilt in order: reused entries first, then pending ones, then
                // nulls. Entries not carried over drop out, so the worker's Contains check
                // discards their results.
                for (int i = 0; i < new_list.Count; i++)
                {
                    mNineImagesList[i] = new_list[i];
                }
                for (int i = 0; i < new_list_null.Count; i++)
                {
                    mNineImagesList[i + new_list.Count] = new_list_null[i];
                }
                for (int i = new_list.Count + new_list_null.Count; i < 9; i++)
                {
                    mNineImagesList[i] = null;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (ViewSheet != null)
            {
                // Stopping the timer and clearing ViewSheet first makes later ticks and posted
                // SetImage calls do nothing.
                UpdateTimer.Stop();
                ViewSheet.Dispose();
                ViewSheet = null;
                // ExitThread is posted so that it runs on the worker and ends that thread's
                // message loop; the MessageLoop check applies to the calling thread.
                if(Application.MessageLoop)
                    ThreadContext.Post((object d) =>
                    {
                        Application.ExitThread();
                    }, null);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ViewSheet = new ViewSheet();
            this.VerticalScroll = new System.Windows.Forms.VScrollBar();
            this.SuspendLayout();
            // 
            // ViewSheet
            // 
            this.ViewSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ViewSheet.BackColor = System.Drawing.Color.Black;
            this.ViewSheet.Location = new System.Drawing.Point(3, 3);
            this.ViewSheet.Name = "ViewSheet";
            this.ViewSheet.PutImageOnAllSheet = true;
            this.ViewSheet.Size = new System.Drawing.Size(302, 292);
            this.ViewSheet.TabIndex = 1;
            // 
            // VerticalScroll
            // 
            this.VerticalScroll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.VerticalScroll.Location = new System.Drawing.Point(308, 3);
            this.VerticalScroll.Name = "VerticalScroll";
            this.VerticalScroll.Size = new System.Drawing.Size(20, 295);
            this.VerticalScroll.TabIndex = 2;
            this.VerticalScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VerticalScroll_Scroll);
            // 
            // ImagePreviewPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.VerticalScroll);
            this.Controls.Add(this.ViewSheet);
            this.Name = "ImagePreviewPanel";
            this.Size = new System.Drawing.Size(328, 298);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;
        private Welsario.Imaging.Windows.ViewSheet ViewSheet;
        /// <summary>
        /// Declared with new because it hides the VerticalScroll property inherited from
        /// ScrollableControl; inside this class the name refers to the scroll bar control.
        /// </summary>
        private new VScrollBar VerticalScroll;
        #endregion
    }

}
