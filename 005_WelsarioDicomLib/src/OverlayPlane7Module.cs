/*
 * Declares the OverlayPlane7 DICOM module with no fields of its own; the value 297 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OverlayPlane7", 297)]
    public class OverlayPlane7Module : DicomModule
    {
        public OverlayPlane7Module()
            : base(297)
        {
            SetDefaults(null);
        }

        public OverlayPlane7Module(DicomDataSet dataset)
            : base(dataset, 297)
        { }
    }
}
