/*
 * Declares the OverlayPlane5 DICOM module with no fields of its own; the value 295 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OverlayPlane5", 295)]
    public class OverlayPlane5Module : DicomModule
    {
        public OverlayPlane5Module()
            : base(295)
        {
            SetDefaults(null);
        }

        public OverlayPlane5Module(DicomDataSet dataset)
            : base(dataset, 295)
        { }
    }
}
