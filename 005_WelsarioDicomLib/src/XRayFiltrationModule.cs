/*
 * Declares the XRayFiltration DICOM module with no fields of its own; the value 1000 appears in
 * the attribute and both base-constructor calls.
 */
using static Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    [DicomModule("XRayFiltration", 1000)]
    public class XRayFiltrationModule : DicomModule
    {
        public XRayFiltrationModule()
            : base(1000)
        {
            SetDefaults(null);
        }

        public XRayFiltrationModule(DicomDataSet dataset)
            : base(dataset, 1000)
        { }
    }
}
