/*
 * Declares the XRayImage DICOM module with no fields; the value 210 is repeated in the attribute
 * and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("XRayImage", 210)]
    public class XRayImageModule : DicomModule
    {
        public XRayImageModule()
            : base(210)
        {
            SetDefaults(null);
        }

        public XRayImageModule(DicomDataSet dataset)
            : base(dataset, 210)
        { }
    }
}
