/*
 * Declares the XRayTable DICOM module with no fields; the value 250 is repeated in the attribute
 * and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("XRayTable", 250)]
    public class XRayTableModule : DicomModule
    {
        public XRayTableModule()
            : base(250)
        {
            SetDefaults(null);
        }

        public XRayTableModule(DicomDataSet dataset)
            : base(dataset, 250)
        { }
    }
}
