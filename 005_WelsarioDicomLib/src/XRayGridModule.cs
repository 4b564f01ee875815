/*
 * Declares the XRayGrid DICOM module with no fields; the value 1000 is repeated in the attribute
 * and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("XRayGrid", 1000)]
    public class XRayGridModule : DicomModule
    {
        public XRayGridModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public XRayGridModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
