using System.Windows.Forms;
using Welsario.Dicom.Lib;

namespace Welsario.Dicom.Windows
{
    /// <summary>
    /// Dialog showing a DICOMDIR as a patient, study, series, image tree; the images the user
    /// checks come back as SelectedRecords.
    /// </summary>
    public interface IDicomDirDialog
    {
        /// <summary>
        /// Setting it reads the DICOMDIR file; its folder becomes the folder of every record.
        /// </summary>
        string FileName { get; set; }

        /// <summary>
        /// Shows an index already read; FolderPath is the folder its file IDs are relative to.
        /// </summary>
        void SetDicomDirAndPath(DicomDir dicomDir, string FolderPath);

        DialogResult ShowDialog(IWin32Window owner);

        DicomDialogResult[] SelectedRecords { get; }
    }
}
