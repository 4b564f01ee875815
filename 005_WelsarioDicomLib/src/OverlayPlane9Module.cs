/*
 * Declares the OverlayPlane9 DICOM module with no fields of its own; the value 299 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OverlayPlane9", 299)]
    public class OverlayPlane9Module : DicomModule
    {
        public OverlayPlane9Module()
            : base(299)
        {
            SetDefaults(null);
        }

        public OverlayPlane9Module(DicomDataSet dataset)
            : base(dataset, 299)
        { }
    }
}
