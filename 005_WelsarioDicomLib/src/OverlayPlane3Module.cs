/*
 * Declares the OverlayPlane3 DICOM module with no fields of its own; the value 293 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OverlayPlane3", 293)]
    public class OverlayPlane3Module : DicomModule
    {
        public OverlayPlane3Module()
            : base(293)
        {
            SetDefaults(null);
        }

        public OverlayPlane3Module(DicomDataSet dataset)
            : base(dataset, 293)
        { }
    }
}
