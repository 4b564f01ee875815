/*
 * Declares the OverlayPlane1 DICOM module with no fields of its own; the value 291 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OverlayPlane1", 291)]
    public class OverlayPlane1Module : DicomModule
    {
        public OverlayPlane1Module()
            : base(291)
        {
            SetDefaults(null);
        }

        public OverlayPlane1Module(DicomDataSet dataset)
            : base(dataset, 291)
        { }
    }
}
