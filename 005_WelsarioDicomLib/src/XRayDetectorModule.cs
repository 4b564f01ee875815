/*
 * Declares the XRayDetector DICOM module with no fields of its own; the value 1000 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("XRayDetector", 1000)]
    public class XRayDetectorModule : DicomModule
    {
        public XRayDetectorModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public XRayDetectorModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
