/*
 * Declares the OverlayPlane2 DICOM module with no fields of its own; the value 292 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OverlayPlane2", 292)]
    public class OverlayPlane2Module : DicomModule
    {
        public OverlayPlane2Module()
            : base(292)
        {
            SetDefaults(null);
        }

        public OverlayPlane2Module(DicomDataSet dataset)
            : base(dataset, 292)
        { }
    }
}
