using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welsario.MultiVox.BaseControllers.Properties;
namespace Welsario.MultiVox.BaseControllers
{
    public class MiscControl : UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal MiscController Controller;
        private readonly IWin32Window parent;

        public bool ShowClearItems
        {
            get { return contextMenuStrip_View.Items.Contains(toolStripMenuItem_ClearWindows); }
            set
            {
                if (ShowClearItems == value) return;
                if (value)
                {
                    contextMenuStrip_View.Items.Add(toolStripMenuItem_ClearWindows);
                    contextMenuStrip_View.Items.Add(toolStripMenuItem_ClearAllWindows);
                }
                else
                {
                    contextMenuStrip_View.Items.Remove(toolStripMenuItem_ClearWindows);
                    contextMenuStrip_View.Items.Remove(toolStripMenuItem_ClearAllWindows);
                }
            }
        }

        public bool ShowCloseSelectedImagesItems
        {
            get { return contextMenuStrip_File.Items.Contains(toolStripMenuItem_CloseImages); }
            set
            {
                if (ShowCloseSelectedImagesItems == value) return;
                if (value)
                    contextMenuStrip_File.Items.Add(toolStripMenuItem_CloseImages);
                else
                    contextMenuStrip_File.Items.Remove(toolStripMenuItem_CloseImages);
            }
        }

        public bool ShowUpdateInDbItems
        {
            get { return contextMenuStrip_File.Items.Contains(toolStripMenuItem_UpdateDBImages); }
            set
            {
                if (ShowUpdateInDbItems == value) return;
                if (value)
                    contextMenuStrip_File.Items.Add(toolStripMenuItem_UpdateDBImages);
                else
                    contextMenuStrip_File.Items.Remove(toolStripMenuItem_UpdateDBImages);
            }
        }

        public MiscControl(IWin32Window parent)
        {
            this.parent = parent;
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            new Welsario.MultiVox.BaseControllers.ControlAutoResizer(this, this.toolStrip);

            #region OpenFileDialogs
            this.m_ImportFilesDialog.Filter = Resources.String_MiscController_FileFilter;
            this.m_ImportFilesDialog.FilterIndex = Welsario.Framework.SerializableSettings<ControllersSettings>.Instance.OpenImageDialogFilterIndex;

            this.m_ImportDicomDialog.Filter = Resources.String_DicomImportFilter;
            #endregion
            if (Base.MultiVoxInstance.IsMiniVox)
            {
                toolStripMenuItem_UpdateDBImages.Enabled = false;
                toolStripButton_UpdateDBImages.Enabled = false;
            }

            this.toolStripMenuItem_ImportDICOMFile.Click += new EventHandler(toolStripMenuItem_ImportDICOMFile_Click);
            this.toolStripMenuItem_ImportDICOMFolder.Click += new EventHandler(toolStripMenuItem_ImportDICOMFolder_Click);
            this.toolStripMenuItem_ImportDICOMCD.Click += new EventHandler(toolStripMenuItem_ImportDICOMCD_Click);
            Imaging.ImageSeriesList.Default.SeriesAdded += Default_SeriesAddedRemoved;
            Imaging.ImageSeriesList.Default.SeriesRemoved += Default_SeriesAddedRemoved;
            Default_SeriesAddedRemoved(null, null);
            this.OnFrameChanged(null);
        }

        void toolStripMenuItem_ImportDICOMCD_Click(object sender, EventArgs e)
        {
            var cdFound = false;
            foreach (var item in monitors)
            {
                if (item.DicomDir != null)
                {
                    ShowDicomDirDialog(item.DriveInfo.RootDirectory.FullName, item.DicomDir);
                    cdFound = true;
                }
            }
            if (!cdFound && MessageBox.Show(Resources.String_DICOMCDNotFound, "MultiVox", MessageBoxButtons.RetryCancel) == DialogResult.Retry)
            {
                toolStripMenuItem_ImportDICOMCD_Click(sender, e);
            }
        }
        private static DicomCDMonitor[] monitors;
        static MiscControl()
        {
            var l = new List<DicomCDMonitor>();
            try
            {
                foreach (var drive in System.IO.DriveInfo.GetDrives())
                {
                    if (drive.DriveType == System.IO.DriveType.CDRom)
                    {
                        l.Add(new DicomCDMonitor(drive));
                    }
                }
                monitors = l.ToArray();
            }
            catch (NotImplementedException _)
            {
                monitors = new DicomCDMonitor[] { };
            }
        }

        public void toolStripMenuItem_ImportDICOMFolder_Click(object sender, EventArgs e)
        {
            browser.SelectedPath = Welsario.Framework.SerializableSettings<ControllersSettings>.Instance.OpenFolderDialogLastFolder ?? "";
            if (browser.ShowDialog(this.parent) != DialogResult.OK) return;
            Welsario.Framework.SerializableSettings<ControllersSettings>.Instance.OpenFolderDialogLastFolder = browser.SelectedPath;
            Welsario.Framework.SerializableSettings<ControllersSettings>.Instance.Save();
            var path = browser.SelectedPath;

            Dicom.Lib.DicomDir dicomDir = null;
            var dicomDirCreated = false;
            var dicomDirFile = new System.IO.FileInfo(System.IO.Path.Combine(path, "DICOMDIR"));
            
            if (!Framework.SerializableSettings<Configuration.LocalSettings>.Instance.AlwaysScanFolderForDicom && dicomDirFile.Exists
                && MessageBox.Show(parent, Resources.String_DicomDirFound, "DICOM", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                dicomDirCreated = true;
            }
            if (!dicomDirCreated)
            {
                using (var progress = new Welsario.Windows.Forms.ProgressForm())
                {
                    var bpr = new Base.BackProgressProcess(progress);
                    var useRecursion = MessageBox.Show(parent, Resources.String_UseRecursionQuestion, "MultiVox", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
                    bpr.Process(delegate { dicomDir = Dicom.Lib.Utils.DicomDirBuilder.ParseFolder(path, bpr.SynchronizedProgress, useRecursion); }, null, this);
                }
            }
            else
            {
                try
                {
                    using (var file = dicomDirFile.OpenRead())
                    {
                        using (var reader = new Dicom.Lib.DicomDirReader(file))
                        {
                            dicomDir = reader.Read();
                        }
                    }
                }
                catch { }
            }

            if (dicomDir != null && dicomDir.SubRecords.Count > 0)
            {
                ShowDicomDirDialog(path, dicomDir);
            }
            else
            {
                MessageBox.Show(parent, Resources.String_NowDicomFilesWasFound);
            }
        }
        private void toolStripMenuItem_ImportDICOMFile_Click(object sender, EventArgs e)
        {
            if (m_ImportDicomDialog.ShowDialog(parent) == DialogResult.OK)
            {
                if (System.IO.Path.GetFileName(m_ImportDicomDialog.FileName).ToLower() == "dicomdir")
                {
                    ShowDicomDirDialog(m_ImportDicomDialog.FileName, null);
                }
                else
                {
                    System.Threading.ThreadPool.QueueUserWorkItem((object filename) =>
                    {
                        LocalCacheHelper.LoadDicomFile((string)filename);
                    }, m_ImportDicomDialog.FileName);
                }
            }
        }
        private void DisposeComponent()
        {
            if (m_ImportFilesDialog != null) m_ImportFilesDialog.Dispose();
        }

        #region Event Handlers
        public void toolStripButton_ImportFiles_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ImportFilesDialog.ShowDialog(parent) == DialogResult.OK)
                {
                    if (System.IO.Path.GetExtension(m_ImportFilesDialog.FileName).ToLower() == "._cap")
                        LoadCaptureRecoveryFile(m_ImportFilesDialog.FileName);
                    else if (System.IO.Path.GetFileName(m_ImportFilesDialog.FileName).ToLower() == "dicomdir")
                    {
                        ShowDicomDirDialog(m_ImportFilesDialog.FileName, null);
                    }
                    else
                        LocalCacheHelper.AsyncLocalCacheLoadFile(m_ImportFilesDialog.FileName);
                }
            }
            finally
            {
                Framework.SerializableSettings<ControllersSettings>.Instance.OpenImageDialogFilterIndex = m_ImportFilesDialog.FilterIndex;
                Framework.SerializableSettings<ControllersSettings>.Instance.Save();
            }
        }

        public static Dicom.Lib.DicomDataSet GetDataSetFromRecoveryStore(string fileName, System.Guid g)
        {
            var groupItems = g.ToByteArray();
            groupItems[4] = 0x01;
            g = new Guid(groupItems);
            using (var fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
            {
                using (var bb = new Framework.BinaryBox(Framework.BinaryBox.BinaryBoxMode.Direct, fs))
                {
                    if (!bb.Contains(g)) return null;
                    var _l = bb.BeginBinary(g);
                    if (_l <= 0) return null;
                    try
                    {
                        using (var stream = new System.IO.MemoryStream((int)_l))
                        {
                            var ar = new byte[_l];
                            bb.Stream.Read(ar, 0, ar.Length);
                            stream.Write(ar, 0, ar.Length);
                            stream.Seek(0, System.IO.SeekOrigin.Begin);
                            using (var dcm = new Dicom.Lib.DicomReader(stream))
                            {
                                return dcm.ReadDataSet();
                            }
                        }
                    }
                    catch
                    {
                        return null;
                    }
                    finally
                    {
                        bb.EndBinary();
                    }
                }
            }
        }
        public static void LoadCaptureRecoveryFile(string fileName)
        {
            var doc = new System.Xml.XmlDocument();
            doc.Load(fileName);
            Imaging.ImageSeries series = null;
            foreach (System.Xml.XmlElement item in doc.DocumentElement.SelectNodes("./ImageStore"))
            {
                var format = Imaging.PixelFormat.FromString(item.GetAttribute("Format"));
                var w = int.Parse(item.GetAttribute("Width"), System.Globalization.CultureInfo.InvariantCulture);
                var h = int.Parse(item.GetAttribute("Height"), System.Globalization.CultureInfo.InvariantCulture);
                var f = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(fileName), item.GetAttribute("FileName"));
                var bg = new Guid(item.GetAttribute("BoxGuid"));
                var img = new Imaging.Image(new Imaging.DirectImageBufferProxy(w, h, format,
                    Imaging.Store.ImageBufferStore.CreateBinaryBoxByGuid(Base.StreamFactoryInstance.MultivoxLocalStreamFactory, f, bg)));
                img.DataSet = GetDataSetFromRecoveryStore(f, bg);
                if (item.SelectSingleNode("FrameDbInfo") != null)
                {
                    img.FrameDbInfo = (System.Xml.XmlElement)item.SelectSingleNode("FrameDbInfo");
                }
                float scaleX;
                if (!float.TryParse(item.GetAttribute("ScaleX"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out scaleX)) scaleX = 1;
                float scaleY;
                if (!float.TryParse(item.GetAttribute("ScaleY"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out scaleY)) scaleY = 1;
                img.Scale = new System.Drawing.SizeF(scaleX, scaleY);
                if (series == null)
                    series = new Imaging.ImageSeries(img);
                else
                    series.Add(img);
            }
            if (series == null)
                return;
            var isCine = doc.DocumentElement.GetAttribute("IsCine");
            var cineFrameRate = doc.DocumentElement.GetAttribute("CineFrameRate");
            var seriesDateTime = doc.DocumentElement.GetAttribute("SeriesDateTime");
            var modality = doc.DocumentElement.GetAttribute("Modality");
            var Manufacturer = doc.DocumentElement.GetAttribute("Manufacturer");

            var compression = doc.DocumentElement.GetAttribute("DBStorageCompression");
            var qualityCompression = doc.DocumentElement.GetAttribute("DBStorageCompressionQ");
            series.InitializeSeriesDbInfo();
            if (!String.IsNullOrEmpty(compression)) series.SeriesDbInfo.SetAttribute("DBStorageCompression", compression);
            if (!String.IsNullOrEmpty(qualityCompression)) series.SeriesDbInfo.SetAttribute("DBStorageCompressionQ", qualityCompression);
            if (isCine != string.Empty) series.SeriesDbInfo.SetAttribute("IsCine", isCine);
            if (cineFrameRate != string.Empty) series.SeriesDbInfo.SetAttribute("CineFrameRate", cineFrameRate);
            if (seriesDateTime != string.Empty) series.SeriesDbInfo.SetAttribute("SeriesDateTime", seriesDateTime);
            if (Manufacturer != string.Empty) series.SeriesDbInfo.SetAttribute("Manufacturer", Manufacturer);

            if (modality != null)
            {
                series.InfoEx = new MultiVox.Info.Information
                {
                    Modality = modality
                };
            }
            Imaging.ImageSeriesList.Default.Add(series);
        }
        #endregion

        internal void ShowDicomDirDialog(string path, Dicom.Lib.DicomDir dicomDir)
        {
            Dicom.Lib.Utils.DicomDirBuilder.SortDicomDir(dicomDir);

            Dicom.Windows.IDicomDirDialog dialog;

            if (WPF.WPFInSystem.IsWPFSupported)
            {
                dialog = GetWPFDicomDirDialog();
            }
            else
            {
                dialog = new Dicom.Windows.DicomDirDialogWinForms();
            }
            try
            {
                if (dicomDir == null)
                    dialog.FileName = path;
                else
                    dialog.SetDicomDirAndPath(dicomDir, path);
            }
            catch (Exception ex)
            {
                Welsario.EntLib.Logging.Log.Write(String.Format("Cannot open DICOM dir: {0}", ex));
                Windows.Forms.InformationBox.Show(Resources.String_MiscController_DicomDirError);
                return;
            }

            if (dialog.ShowDialog(parent) == DialogResult.OK)
            {
                LocalCacheHelper.AsyncDicomLoading(dialog.SelectedRecords);
            }
        }

        private static Dicom.Windows.IDicomDirDialog GetWPFDicomDirDialog()
        {
            var dlg = new Dicom.Windows.DicomDirDialog();
            new System.Windows.Interop.WindowInteropHelper(dlg).Owner = Base.MultiVoxInstance.ActiveMainWindow.Handle;

            return dlg;
        }
        readonly FolderBrowserDialog browser = new FolderBrowserDialog();
        private void toolStripButton_ExportFiles_Click(object sender, EventArgs e)
        {
            Controller.OnFilesExported(e);
        }

        private void toolStripButton_CloseImages_Click(object sender, EventArgs e)
        {
            Controller.CloseImages();
        }

        private void toolStripButton_CloseAllImages_Click(object sender, EventArgs e)
        {
            Controller.CloseAllImages();
        }

        private void toolStripButton_ClearWindows_Click(object sender, EventArgs e)
        {
            Controller.ClearWindows();
        }

        private void toolStripButton_ClearAllWindows_Click(object sender, EventArgs e)
        {
            Controller.ClearAllWindows();
        }

        internal void OnActiveImagesCountChanged()
        {
            var v = Controller.ActiveImages.Length != 0;

            this.toolStripButton_ExportFiles.Enabled = v;
            this.toolStripButton_CloseImages.Enabled = v;
            this.toolStripButton_ClearWindows.Enabled = v;
            
            this.toolStripButton_UpdateDBImages.Enabled = !Base.MultiVoxInstance.IsMiniVox && v && RisConnector.RisConnected;
            this.toolStripMenuItem_UpdateDBImages.Enabled = !Base.MultiVoxInstance.IsMiniVox && v && RisConnector.RisConnected;

            if (!RisConnector.RisConnected)
            {
                RisConnector.Connected -= RisConnector_Connected;
                RisConnector.Connected += RisConnector_Connected;
            }
        }
        void RisConnector_Connected(object sender, EventArgs e)
        {
            this.toolStripButton_UpdateDBImages.Enabled = !Base.MultiVoxInstance.IsMiniVox && Controller.ActiveImages.Length != 0 && RisConnector.RisConnected;
            this.toolStripMenuItem_UpdateDBImages.Enabled = !Base.MultiVoxInstance.IsMiniVox && this.toolStripButton_UpdateDBImages.Enabled;
        }
        void Default_SeriesAddedRemoved(object sender, Welsario.Imaging.SeriesEventArgs e)
        {
            this.toolStripButton_CloseAllImages.Enabled = Imaging.ImageSeriesList.Default.Count > 0;
        }
        internal void OnFrameChanged(Imaging.Windows.IImageSeriesContainer window)
        {
            if (window == null)
            {
                this.toolStripButton_ClearAllWindows.Enabled = false;
            }
            else if (window.Frame != null)
                this.toolStripButton_ClearAllWindows.Enabled = true;
            else
            {
                foreach (Imaging.Base.IControllerWindow item in Controller.Windows)
                {
                    if (((Imaging.Windows.IImageSeriesContainer)item).Frame != null)
                    {
                        this.toolStripButton_ClearAllWindows.Enabled = true;
                        return;
                    }
                }
                this.toolStripButton_ClearAllWindows.Enabled = false;
            }
        }
        private void toolStripButton_CloseImages_EnabledChanged(object sender, EventArgs e)
        {
            this.toolStripMenuItem_CloseImages.Enabled = this.toolStripButton_CloseImages.Enabled;
        }

        private void toolStripButton_CloseAllImages_EnabledChanged(object sender, EventArgs e)
        {
            this.toolStripMenuItem_CloseAllImages.Enabled = this.toolStripButton_CloseAllImages.Enabled;
        }

        private void toolStripButton_ClearWindows_EnabledChanged(object sender, EventArgs e)
        {
            this.toolStripMenuItem_ClearWindows.Enabled = this.toolStripButton_ClearWindows.Enabled;
        }

        private void toolStripButton_ClearAllWindows_EnabledChanged(object sender, EventArgs e)
        {
            this.toolStripMenuItem_ClearAllWindows.Enabled = this.toolStripButton_ClearAllWindows.Enabled;
        }
        public void ImportFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            browser.SelectedPath = Welsario.Framework.SerializableSettings<ControllersSettings>.Instance.OpenFolderDialogLastFolder ?? "";
            if (browser.ShowDialog(this.parent) != DialogResult.OK) return;
            Welsario.Framework.SerializableSettings<ControllersSettings>.Instance.OpenFolderDialogLastFolder = browser.SelectedPath;
            Welsario.Framework.SerializableSettings<ControllersSettings>.Instance.Save();
            var path = browser.SelectedPath;
            
            if (Windows.Forms.QuestionBox.Show(Properties.Resources.String_MiscController_SearchDicomInDir) == DialogResult.Yes)
            {
                Dicom.Lib.DicomDir dicomDir = null;
                using (var progress = new Windows.Forms.ProgressForm())
                {
                    var bpr = new Base.BackProgressProcess(progress);
                    bpr.Process(delegate { dicomDir = Dicom.Lib.Utils.DicomDirBuilder.ParseFolder(path, bpr.SynchronizedProgress); }, null, this);
                }

                if (dicomDir != null && dicomDir.SubRecords.Count > 0)
                {
                    ShowDicomDirDialog(path, dicomDir);
                }
                else
                {
                    RecurseLoading(path);
                }
            }
            else
            {
                RecurseLoading(path);
            }
        }
        private void RecurseLoading(string path)
        {
            string[] image_files = System.IO.Directory.GetFiles(path, "*.tif").Union(System.IO.Directory.GetFiles(path, "*.png")).Union(System.IO.Directory.GetFiles(path, "*.jpg")).ToArray();

            if (image_files.Length > 0)
            {
                var images = new List<Imaging.Image>();
                using (var progress = new Windows.Forms.ProgressForm())
                {
                    var bpp = new Base.BackProgressProcess(progress);
                    bpp.Process(delegate
                    {
                        bpp.SynchronizedProgress.Value = 0;
                        bpp.SynchronizedProgress.Maximum = image_files.Count();
                        foreach (var image_file in image_files.OrderBy(w => w))
                        {
                            images.Add(Imaging.Image.FromFile(image_file));
                            bpp.SynchronizedProgress.Increment(1);
                            if (bpp.SynchronizedProgress.Cancel) return;
                        }
                    },
                    null, Base.MultiVoxInstance.ActiveMainWindow);
                }

                var series = new Imaging.ImageSeries(images.ToArray());
                Imaging.ImageSeriesList.Default.Add(series);
            }
            foreach (string filePath in System.IO.Directory.GetFiles(path, "*.mvx"))
            {
                LocalCacheHelper.AsyncLocalCacheLoadFile(filePath);
            }
            foreach (string folderPath in System.IO.Directory.GetDirectories(path))
            {
                RecurseLoading(folderPath);
            }
        }
        private readonly OpenFileDialog m_ImportDicomDialog = new OpenFileDialog();
        private void toolStripButton_UpdateDBImages_Click(object sender, EventArgs e)
        {
            Controller.UpdateImagesInDB();
        }
        private readonly OpenFileDialog m_ImportFilesDialog = new OpenFileDialog();
        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                DisposeComponent();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> Required method for Designer support - do not modify the contents of this method with the code editor. </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiscControl));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_ImportFiles = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ImportFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ExportFiles = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_CloseImages = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_CloseAllImages = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ClearWindows = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ClearAllWindows = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_UpdateDBImages = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip_File = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_ImportDICOMCD = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ImportDICOMFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ImportDICOMFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ImportFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_CloseImages = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_CloseAllImages = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_UpdateDBImages = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_View = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_ClearWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ClearAllWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip.SuspendLayout();
            this.contextMenuStrip_File.SuspendLayout();
            this.contextMenuStrip_View.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_ImportFiles,
            this.toolStripButton_ImportFolder,
            this.toolStripButton_ExportFiles,
            this.toolStripButton_CloseImages,
            this.toolStripButton_CloseAllImages,
            this.toolStripButton_ClearWindows,
            this.toolStripButton_ClearAllWindows,
            this.toolStripButton_UpdateDBImages});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // toolStripButton_ImportFiles
            // 
            resources.ApplyResources(this.toolStripButton_ImportFiles, "toolStripButton_ImportFiles");
            this.toolStripButton_ImportFiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ImportFiles.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_ImportFiles;
            this.toolStripButton_ImportFiles.Name = "toolStripButton_ImportFiles";
            this.toolStripButton_ImportFiles.Click += new System.EventHandler(this.toolStripButton_ImportFiles_Click);
            // 
            // toolStripButton_ImportFolder
            // 
            resources.ApplyResources(this.toolStripButton_ImportFolder, "toolStripButton_ImportFolder");
            this.toolStripButton_ImportFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ImportFolder.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_ImportFolder;
            this.toolStripButton_ImportFolder.Name = "toolStripButton_ImportFolder";
            this.toolStripButton_ImportFolder.Click += new System.EventHandler(this.ImportFolderToolStripMenuItem_Click);
            // 
            // toolStripButton_ExportFiles
            // 
            resources.ApplyResources(this.toolStripButton_ExportFiles, "toolStripButton_ExportFiles");
            this.toolStripButton_ExportFiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ExportFiles.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_ExportFiles;
            this.toolStripButton_ExportFiles.Name = "toolStripButton_ExportFiles";
            this.toolStripButton_ExportFiles.Click += new System.EventHandler(this.toolStripButton_ExportFiles_Click);
            // 
            // toolStripButton_CloseImages
            // 
            resources.ApplyResources(this.toolStripButton_CloseImages, "toolStripButton_CloseImages");
            this.toolStripButton_CloseImages.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_CloseImages.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_CloseImages;
            this.toolStripButton_CloseImages.Name = "toolStripButton_CloseImages";
            this.toolStripButton_CloseImages.EnabledChanged += new System.EventHandler(this.toolStripButton_CloseImages_EnabledChanged);
            this.toolStripButton_CloseImages.Click += new System.EventHandler(this.toolStripButton_CloseImages_Click);
            // 
            // toolStripButton_CloseAllImages
            // 
            resources.ApplyResources(this.toolStripButton_CloseAllImages, "toolStripButton_CloseAllImages");
            this.toolStripButton_CloseAllImages.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_CloseAllImages.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_CloseAllImages;
            this.toolStripButton_CloseAllImages.Name = "toolStripButton_CloseAllImages";
            this.toolStripButton_CloseAllImages.EnabledChanged += new System.EventHandler(this.toolStripButton_CloseAllImages_EnabledChanged);
            this.toolStripButton_CloseAllImages.Click += new System.EventHandler(this.toolStripButton_CloseAllImages_Click);
            // 
            // toolStripButton_ClearWindows
            // 
            resources.ApplyResources(this.toolStripButton_ClearWindows, "toolStripButton_ClearWindows");
            this.toolStripButton_ClearWindows.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ClearWindows.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_ClearWindows;
            this.toolStripButton_ClearWindows.Name = "toolStripButton_ClearWindows";
            this.toolStripButton_ClearWindows.EnabledChanged += new System.EventHandler(this.toolStripButton_ClearWindows_EnabledChanged);
            this.toolStripButton_ClearWindows.Click += new System.EventHandler(this.toolStripButton_ClearWindows_Click);
            // 
            // toolStripButton_ClearAllWindows
            // 
            resources.ApplyResources(this.toolStripButton_ClearAllWindows, "toolStripButton_ClearAllWindows");
            this.toolStripButton_ClearAllWindows.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ClearAllWindows.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_ClearAllWindows;
            this.toolStripButton_ClearAllWindows.Name = "toolStripButton_ClearAllWindows";
            this.toolStripButton_ClearAllWindows.EnabledChanged += new System.EventHandler(this.toolStripButton_ClearAllWindows_EnabledChanged);
            this.toolStripButton_ClearAllWindows.Click += new System.EventHandler(this.toolStripButton_ClearAllWindows_Click);
            // 
            // toolStripButton_UpdateDBImages
            // 
            resources.ApplyResources(this.toolStripButton_UpdateDBImages, "toolStripButton_UpdateDBImages");
            this.toolStripButton_UpdateDBImages.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_UpdateDBImages.Image = global::Welsario.MultiVox.BaseControllers.Properties.Resources.Image_SaveToDb;
            this.toolStripButton_UpdateDBImages.Name = "toolStripButton_UpdateDBImages";
            this.toolStripButton_UpdateDBImages.Click += new System.EventHandler(this.toolStripButton_UpdateDBImages_Click);
            // 
            // contextMenuStrip_File
            // 
            resources.ApplyResources(this.contextMenuStrip_File, "contextMenuStrip_File");
            this.contextMenuStrip_File.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ImportDICOMCD,
            this.toolStripMenuItem_ImportDICOMFile,
            this.toolStripMenuItem_ImportDICOMFolder,
            this.toolStripMenuItem_ImportFiles,
            this.ImportFolderToolStripMenuItem,
            this.toolStripSeparator1,
            this.toolStripMenuItem_CloseImages,
            this.toolStripMenuItem_CloseAllImages,
            this.toolStripSeparator3,
            this.toolStripMenuItem_UpdateDBImages});
            this.contextMenuStrip_File.Name = "contextMenuStrip_File";
            // 
            // toolStripMenuItem_ImportDICOMCD
            // 
            resources.ApplyResources(this.toolStripMenuItem_ImportDICOMCD, "toolStripMenuItem_ImportDICOMCD");
            this.toolStripMenuItem_ImportDICOMCD.Name = "toolStripMenuItem_ImportDICOMCD";
            // 
            // toolStripMenuItem_ImportDICOMFile
            // 
            resources.ApplyResources(this.toolStripMenuItem_ImportDICOMFile, "toolStripMenuItem_ImportDICOMFile");
            this.toolStripMenuItem_ImportDICOMFile.Name = "toolStripMenuItem_ImportDICOMFile";
            // 
            // toolStripMenuItem_ImportDICOMFolder
            // 
            resources.ApplyResources(this.toolStripMenuItem_ImportDICOMFolder, "toolStripMenuItem_ImportDICOMFolder");
            this.toolStripMenuItem_ImportDICOMFolder.Name = "toolStripMenuItem_ImportDICOMFolder";
            // 
            // toolStripMenuItem_ImportFiles
            // 
            resources.ApplyResources(this.toolStripMenuItem_ImportFiles, "toolStripMenuItem_ImportFiles");
            this.toolStripMenuItem_ImportFiles.Name = "toolStripMenuItem_ImportFiles";
            this.toolStripMenuItem_ImportFiles.Click += new System.EventHandler(this.toolStripButton_ImportFiles_Click);
            // 
            // ImportFolderToolStripMenuItem
            // 
            resources.ApplyResources(this.ImportFolderToolStripMenuItem, "ImportFolderToolStripMenuItem");
            this.ImportFolderToolStripMenuItem.Name = "ImportFolderToolStripMenuItem";
            this.ImportFolderToolStripMenuItem.Click += new System.EventHandler(this.ImportFolderToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripMenuItem_CloseImages
            // 
            resources.ApplyResources(this.toolStripMenuItem_CloseImages, "toolStripMenuItem_CloseImages");
            this.toolStripMenuItem_CloseImages.Name = "toolStripMenuItem_CloseImages";
            this.toolStripMenuItem_CloseImages.Click += new System.EventHandler(this.toolStripButton_CloseImages_Click);
            // 
            // toolStripMenuItem_CloseAllImages
            // 
            resources.ApplyResources(this.toolStripMenuItem_CloseAllImages, "toolStripMenuItem_CloseAllImages");
            this.toolStripMenuItem_CloseAllImages.Name = "toolStripMenuItem_CloseAllImages";
            this.toolStripMenuItem_CloseAllImages.Click += new System.EventHandler(this.toolStripButton_CloseAllImages_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolStripMenuItem_UpdateDBImages
            // 
            resources.ApplyResources(this.toolStripMenuItem_UpdateDBImages, "toolStripMenuItem_UpdateDBImages");
            this.toolStripMenuItem_UpdateDBImages.Name = "toolStripMenuItem_UpdateDBImages";
            this.toolStripMenuItem_UpdateDBImages.Click += new System.EventHandler(this.toolStripButton_UpdateDBImages_Click);
            // 
            // contextMenuStrip_View
            // 
            resources.ApplyResources(this.contextMenuStrip_View, "contextMenuStrip_View");
            this.contextMenuStrip_View.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ClearWindows,
            this.toolStripMenuItem_ClearAllWindows,
            this.toolStripSeparator2});
            this.contextMenuStrip_View.Name = "contextMenuStrip_View";
            // 
            // toolStripMenuItem_ClearWindows
            // 
            resources.ApplyResources(this.toolStripMenuItem_ClearWindows, "toolStripMenuItem_ClearWindows");
            this.toolStripMenuItem_ClearWindows.Name = "toolStripMenuItem_ClearWindows";
            this.toolStripMenuItem_ClearWindows.Click += new System.EventHandler(this.toolStripButton_ClearWindows_Click);
            // 
            // toolStripMenuItem_ClearAllWindows
            // 
            resources.ApplyResources(this.toolStripMenuItem_ClearAllWindows, "toolStripMenuItem_ClearAllWindows");
            this.toolStripMenuItem_ClearAllWindows.Name = "toolStripMenuItem_ClearAllWindows";
            this.toolStripMenuItem_ClearAllWindows.Click += new System.EventHandler(this.toolStripButton_ClearAllWindows_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // MiscControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip);
            this.Name = "MiscControl";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.contextMenuStrip_File.ResumeLayout(false);
            this.contextMenuStrip_View.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        // Other tool strip items

        private ToolStrip toolStrip;
        private ToolStripButton toolStripButton_ImportFiles;
        private ToolStripButton toolStripButton_ExportFiles;
        private ToolStripButton toolStripButton_CloseImages;
        private ToolStripButton toolStripButton_CloseAllImages;
        private ToolStripButton toolStripButton_ClearWindows;
        private ToolStripButton toolStripButton_ClearAllWindows;

        // Context menu items

        internal ContextMenuStrip contextMenuStrip_File;
        private ToolStripMenuItem toolStripMenuItem_ImportFiles;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem_CloseImages;
        private ToolStripMenuItem toolStripMenuItem_CloseAllImages;
        internal ContextMenuStrip contextMenuStrip_View;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItem_ClearWindows;
        private ToolStripMenuItem toolStripMenuItem_ClearAllWindows;
        ToolStripMenuItem ImportFolderToolStripMenuItem;
        ToolStripSeparator toolStripSeparator3;
        ToolStripButton toolStripButton_UpdateDBImages;
        ToolStripMenuItem toolStripMenuItem_UpdateDBImages;
        private ToolStripButton toolStripButton_ImportFolder;
        ToolStripMenuItem toolStripMenuItem_ImportDICOMFile;
        ToolStripMenuItem toolStripMenuItem_ImportDICOMFolder;
        ToolStripMenuItem toolStripMenuItem_ImportDICOMCD;
    }
}
