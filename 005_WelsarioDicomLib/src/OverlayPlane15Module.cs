/*
 * Declares the OverlayPlane15 DICOM module with no fields of its own; the value 305 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OverlayPlane15", 305)]
    public class OverlayPlane15Module : DicomModule
    {
        public OverlayPlane15Module()
            : base(305)
        {
            SetDefaults(null);
        }

        public OverlayPlane15Module(DicomDataSet dataset)
            : base(dataset, 305)
        { }
    }
}
