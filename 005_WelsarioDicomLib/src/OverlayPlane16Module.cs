/*
 * Declares the OverlayPlane16 DICOM module with no fields of its own; the value 306 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OverlayPlane16", 306)]
    public class OverlayPlane16Module : DicomModule
    {
        public OverlayPlane16Module()
            : base(306)
        {
            SetDefaults(null);
        }

        public OverlayPlane16Module(DicomDataSet dataset)
            : base(dataset, 306)
        { }
    }
}
