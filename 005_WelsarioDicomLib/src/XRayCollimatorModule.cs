/*
 * Declares the XRayCollimator DICOM module with no fields of its own; the value 240 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("XRayCollimator", 240)]
    public class XRayCollimatorModule : DicomModule
    {
        public XRayCollimatorModule()
            : base(240)
        {
            SetDefaults(null);
        }

        public XRayCollimatorModule(DicomDataSet dataset)
            : base(dataset, 240)
        { }
    }
}
