/*
 * Declares the OverlayActivation DICOM module with no fields of its own; the value 320 appears in
 * the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OverlayActivation", 320)]
    public class OverlayActivationModule : DicomModule
    {
        public OverlayActivationModule()
            : base(320)
        {
            SetDefaults(null);
        }

        public OverlayActivationModule(DicomDataSet dataset)
            : base(dataset, 320)
        { }
    }
}
