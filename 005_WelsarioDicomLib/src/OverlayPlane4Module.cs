/*
 * Declares the OverlayPlane4 DICOM module with no fields of its own; the value 294 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OverlayPlane4", 294)]
    public class OverlayPlane4Module : DicomModule
    {
        public OverlayPlane4Module()
            : base(294)
        {
            SetDefaults(null);
        }

        public OverlayPlane4Module(DicomDataSet dataset)
            : base(dataset, 294)
        { }
    }
}
