/*
 * Declares the XRayAcquisition DICOM module with no fields of its own; the value 230 appears in
 * the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("XRayAcquisition", 230)]
    public class XRayAcquisitionModule : DicomModule
    {
        public XRayAcquisitionModule()
            : base(230)
        {
            SetDefaults(null);
        }

        public XRayAcquisitionModule(DicomDataSet dataset)
            : base(dataset, 230)
        { }
    }
}
