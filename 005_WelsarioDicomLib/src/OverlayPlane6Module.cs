/*
 * Declares the OverlayPlane6 DICOM module with no fields of its own; the value 296 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OverlayPlane6", 296)]
    public class OverlayPlane6Module : DicomModule
    {
        public OverlayPlane6Module()
            : base(296)
        {
            SetDefaults(null);
        }

        public OverlayPlane6Module(DicomDataSet dataset)
            : base(dataset, 296)
        { }
    }
}
