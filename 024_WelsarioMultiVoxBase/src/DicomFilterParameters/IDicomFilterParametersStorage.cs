using Welsario.Dicom.Windows;

namespace Welsario.MultiVox.Base
{
    /// <summary>
    /// Keeps the DICOM tags the user prefers to see in the scan-header dialog.
    /// </summary>
    public interface IDicomFilterParametersStorage
    {
        DicomTagFilterParameters Load();

        void Save(DicomTagFilterParameters parameters);
    }
}
