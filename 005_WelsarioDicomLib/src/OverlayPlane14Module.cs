/*
 * Declares the OverlayPlane14 DICOM module with no fields of its own; the value 304 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("OverlayPlane14", 304)]
    public class OverlayPlane14Module : DicomModule
    {
        public OverlayPlane14Module()
            : base(304)
        {
            SetDefaults(null);
        }
                public OverlayPlane14Module(DicomDataSet dataset)
            : base(dataset, 304)
        { }

}
}
