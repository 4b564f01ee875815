/*
 * Declares the OverlayPlane10 DICOM module with no fields of its own; the value 300 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OverlayPlane10", 300)]
    public class OverlayPlane10Module : DicomModule
    {
        public OverlayPlane10Module()
            : base(300)
        {
            SetDefaults(null);
        }

        public OverlayPlane10Module(DicomDataSet dataset)
            : base(dataset, 300)
        { }
    }
}
