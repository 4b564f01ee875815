/*
 * Declares the OverlayPlane13 DICOM module with no fields of its own; the value 303 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OverlayPlane13", 303)]
    public class OverlayPlane13Module : DicomModule
    {
        public OverlayPlane13Module()
            : base(303)
        {
            SetDefaults(null);
        }

        public OverlayPlane13Module(DicomDataSet dataset)
            : base(dataset, 303)
        { }
    }
}
