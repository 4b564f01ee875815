/*
 * Declares the XRFPositioner DICOM module with no fields of its own; the value 1000 appears in the
 * attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("XRFPositioner", 1000)]
    public class XRFPositionerModule : DicomModule
    {
        public XRFPositionerModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public XRFPositionerModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
