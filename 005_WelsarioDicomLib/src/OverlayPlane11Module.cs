/*
 * Declares the OverlayPlane11 DICOM module with no fields of its own; the value 301 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OverlayPlane11", 301)]
    public class OverlayPlane11Module : DicomModule
    {
        public OverlayPlane11Module()
            : base(301)
        {
            SetDefaults(null);
        }

        public OverlayPlane11Module(DicomDataSet dataset)
            : base(dataset, 301)
        { }
    }
}
