using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Welsario.Dicom.Imaging;
using Welsario.Dicom.Lib;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.MultiVox.Base.DicomExport;
using Welsario.MultiVox.BaseControllers.Properties;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// DICOM export buffer: series handed to it are written as DICOM files with a DICOMDIR into
    /// DicomDirFolder, from where they are copied to a folder or written to CD.
    /// </summary>
    public class DicomExportForm : Form
    {
        private readonly ListBox listBox_Files = new ListBox { Dock = DockStyle.Fill };
        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly ToolStripStatusLabel label_State = new ToolStripStatusLabel();

        public DicomExportForm()
        {
            Text = Resources.String_DICOMExport;
            ClientSize = new System.Drawing.Size(420, 320);
            var statusStrip = new StatusStrip();
            statusStrip.Items.Add(label_State);
            toolStrip.Items.Add(Resources.String_ExportToFile, null, (s, e) => CopyToFolder());
            toolStrip.Items.Add(Resources.String_DICOMExport + " CD", null, (s, e) => WriteCD(this));
            toolStrip.Items.Add("Clear", null, (s, e) => ClearStorage());
            Controls.Add(listBox_Files);
            Controls.Add(toolStrip);
            Controls.Add(statusStrip);
            UpdateList();
        }

        /// <summary>
        /// Folder of the export buffer (DICOMDIR and image files).
        /// </summary>
        public static DirectoryInfo DicomDirFolder
        {
            get { return new DirectoryInfo(Path.Combine(Path.GetTempPath(), "MultiVox", "DicomExport")); }
        }

        /// <summary>
        /// Free and total space of the drive holding directoryName, in bytes; false when the drive
        /// cannot be read.
        /// </summary>
        public static bool GetDiskFreeSpaceEx(string directoryName, out long freeBytesAvailable, out long totalNumberOfBytes, out long totalNumberOfFreeBytes)
        {
            freeBytesAvailable = totalNumberOfBytes = totalNumberOfFreeBytes = 0;
            try
            {
                var drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(directoryName)));
                freeBytesAvailable = drive.AvailableFreeSpace;
                totalNumberOfBytes = drive.TotalSize;
                totalNumberOfFreeBytes = drive.TotalFreeSpace;
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the export buffer to CD. This machine has no CD recorder: the stand-in reports
        /// that none was found and writes nothing.
        /// </summary>
        [Deployment, HaspDeployment]
        public static void WriteCD(IWin32Window owner)
        {
            new HaspDeploymentAttribute().Check();
            MessageBox.Show(owner, Resources.String_DICOMCDNotFound, Resources.String_DICOMExport);
        }

        /// <summary>
        /// Empties the export buffer.
        /// </summary>
        public void ClearStorage()
        {
            if (DicomDirFolder.Exists)
                DicomDirFolder.Delete(true);
            UpdateList();
        }

        /// <summary>
        /// Adds the series to the export buffer as DICOM files listed in its DICOMDIR.
        /// </summary>
        public void ExportSeries(ImageSeries[] series)
        {
            DicomDirFolder.Create();
            var dicomDir = new DicomDir(new FileInfo(Path.Combine(DicomDirFolder.FullName, "DICOMDIR")));
            try
            {
                DicomImageWriter.WriteDicomDir(series, dicomDir, new DicomExportContext(new NullProgress()));
                label_State.Text = Resources.String_ExportComplete;
            }
            catch (Exception ex)
            {
                label_State.Text = Resources.String_DICOMExportFailed;
                MessageBox.Show(this, ex.Message, Resources.String_DICOMExportFailed);
            }
            UpdateList();
        }

        private void CopyToFolder()
        {
            if (!DicomDirFolder.Exists)
                return;
            using (var dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                foreach (FileInfo file in DicomDirFolder.GetFiles("*", SearchOption.AllDirectories))
                {
                    string target = Path.Combine(dialog.SelectedPath, file.FullName.Substring(DicomDirFolder.FullName.Length).TrimStart(Path.DirectorySeparatorChar));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    file.CopyTo(target, true);
                }
                label_State.Text = Resources.String_ExportComplete;
            }
        }

        private void UpdateList()
        {
            listBox_Files.Items.Clear();
            if (DicomDirFolder.Exists)
                listBox_Files.Items.AddRange(DicomDirFolder.GetFiles("*", SearchOption.AllDirectories)
                    .Select(f => (object)f.FullName.Substring(DicomDirFolder.FullName.Length).TrimStart(Path.DirectorySeparatorChar)).ToArray());
        }
    }
}
