/*
 * Declares the MultiframeOverlay DICOM module with no fields of its own; the value 300 appears in
 * the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("MultiframeOverlay", 300)]
    public class MultiframeOverlayModule : DicomModule
    {
        public MultiframeOverlayModule()
            : base(300)
        {
            SetDefaults(null);
        }

        public MultiframeOverlayModule(DicomDataSet dataset)
            : base(dataset, 300)
        { }
    }
}
