/*
 * Callback signature whose only argument is the export folder path.
 */
namespace Welsario.MultiVox.Base.DicomExport
{
    public delegate void DicomExportWriteCDPostProcessing(string exportFolder);
}
