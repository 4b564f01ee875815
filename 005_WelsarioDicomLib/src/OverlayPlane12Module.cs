/*
 * Declares the OverlayPlane12 DICOM module with no fields of its own; the value 302 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OverlayPlane12", 302)]
    public class OverlayPlane12Module : DicomModule
    {
        public OverlayPlane12Module()
            : base(302)
        {
            SetDefaults(null);
        }

        public OverlayPlane12Module(DicomDataSet dataset)
            : base(dataset, 302)
        { }
    }
}
