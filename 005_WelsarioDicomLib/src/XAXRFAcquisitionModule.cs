/*
 * Declares the XAXRFAcquisition DICOM module with no fields of its own; the value 1000 appears in
 * the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("XAXRFAcquisition", 1000)]
    public class XAXRFAcquisitionModule : DicomModule
    {
        public XAXRFAcquisitionModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public XAXRFAcquisitionModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
