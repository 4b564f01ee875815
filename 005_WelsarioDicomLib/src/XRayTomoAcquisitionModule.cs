/*
 * Declares the XRayTomoAcquisition DICOM module with no fields of its own; the value 1000 is
 * repeated in the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("XRayTomoAcquisition", 1000)]
    public class XRayTomoAcquisitionModule : DicomModule
    {
        public XRayTomoAcquisitionModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public XRayTomoAcquisitionModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
