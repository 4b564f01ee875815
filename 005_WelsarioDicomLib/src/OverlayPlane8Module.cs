/*
 * Declares the OverlayPlane8 DICOM module with no fields of its own; the value 298 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OverlayPlane8", 298)]
    public class OverlayPlane8Module : DicomModule
    {
        public OverlayPlane8Module()
            : base(298)
        {
            SetDefaults(null);
        }

        public OverlayPlane8Module(DicomDataSet dataset)
            : base(dataset, 298)
        { }
    }
}
