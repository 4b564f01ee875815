/*
 * Callback signature that receives the export folder, the exported series and a DicomDir.
 */
using Welsario.Dicom.Lib;
using Welsario.Imaging;

namespace Welsario.MultiVox.Base.DicomExport
{
    public delegate void SeriesDicomExportPostProcessing(
        string exportFolder,
        ImageSeries[] series,
        DicomDir dicomDir);
}
